/*
 * Spawn-point object per attack; EventosAnimacion places each matching projectile at its position.
 */
using UnityEngine;

[System.Serializable]
public class SalidaDeDisparos 
{
    public GameObject ligero1;
    public GameObject ligero2;
    public GameObject ligero3;
    public GameObject ligeroAereo;
    public GameObject pesado;
    public GameObject pesadoAereo;
    public GameObject definitiva;
}
