/*
 * Spawns particle prefabs from animation events: each EmitirParticulas method instantiates its
 * Particulas prefab at the position and rotation of the PuntoSalida with the same number, across
 * five independent pairs. Nothing here keeps or destroys the spawned objects.
 */
using UnityEngine;

public class EventosParticulas : MonoBehaviour
{
    public GameObject Particulas1;
    public GameObject Particulas2;
    public GameObject Particulas3;
    public GameObject Particulas4;
    public GameObject Particulas5;

    public GameObject PuntoSalida1;
    public GameObject PuntoSalida2;
    public GameObject PuntoSalida3;
    public GameObject PuntoSalida4;
    public GameObject PuntoSalida5;

    /// <summary>
    /// Both fields of a pair must be assigned, or Instantiate or the transform access throws.
    /// </summary>
    public void EmitirParticulas1()
    {
        Instantiate(Particulas1, PuntoSalida1.transform.position, PuntoSalida1.transform.rotation);
    }
    public void EmitirParticulas2()
    {
        Instantiate(Particulas2, PuntoSalida2.transform.position, PuntoSalida2.transform.rotation);
    }
    public void EmitirParticulas3()
    {
        Instantiate(Particulas3, PuntoSalida3.transform.position, PuntoSalida3.transform.rotation);
    }
    public void EmitirParticulas4()
    {
        Instantiate(Particulas4, PuntoSalida4.transform.position, PuntoSalida4.transform.rotation);
    }
    public void EmitirParticulas5()
    {
        Instantiate(Particulas5, PuntoSalida5.transform.position, PuntoSalida5.transform.rotation);
    }
}
