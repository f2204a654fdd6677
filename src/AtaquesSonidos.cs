/*
 * Inspector-serialized set of attack sound clips, one per attack, which EventosAnimacion plays on
 * its attack audio source.
 */
using UnityEngine;

[System.Serializable]
public class AtaquesSonidos
{
    public AudioClip ataque1;
    public AudioClip ataque2;
    public AudioClip ataque3;
    public AudioClip ataqueAereo;
    public AudioClip ataquePesado;
    public AudioClip ataquePesadoAereo;
    public AudioClip definitiva;
}
