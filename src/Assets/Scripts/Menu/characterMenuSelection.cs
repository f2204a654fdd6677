/*
 * At startup, fills the serializable Character record with the prefab's name and with the historia
 * and DescripcionDefinitiva texts from its PlayerScript. Menu code can then read them without
 * touching the prefab.
 */
using UnityEngine;


[System.Serializable]
public class Character
{
    public GameObject playerPrefab;
    [HideInInspector]
    [Space] public string nombrePlayer;
    [HideInInspector]
    public string historia;
    public string definitiva;
    public Sprite BannerPlayer;
}
public class characterMenuSelection : MonoBehaviour
{   
    public Character personaje;
    // Start is called before the first frame update
    void Start()
    {
        personaje.nombrePlayer = personaje.playerPrefab.name.ToString();
        personaje.historia = personaje.playerPrefab.GetComponent<PlayerScript>().historiaDelPersonaje.historia;
        personaje.definitiva = personaje.playerPrefab.GetComponent<PlayerScript>().historiaDelPersonaje.DescripcionDefinitiva;
    }
}
