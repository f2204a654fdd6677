/*
 * Spins the object about its local y axis at velocidad degrees per second.
 */
using UnityEngine;

public class piramide : MonoBehaviour
{
    public float velocidad;

    void Update()
    {
        gameObject.transform.Rotate(0.0f, velocidad * Time.deltaTime, 0.0f);
    }
}
