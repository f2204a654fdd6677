/*
 * Holds the player, game manager and ultimate flag that each ultimate script fills.
 */
using UnityEngine;

[System.Serializable]
public class Referencias
{
    public PlayerScript player;
    public GameManager gManager;
    [HideInInspector]public bool definitivaActiva;
   
}
