/*
 * A short-lived lightning effect. For the first finRayo seconds it shows rayo1 and rayo2 in turn,
 * switching at random 0.05 to 0.1 s intervals. After that it hides both and destroys itself when
 * contador reaches zero. With the defaults, flashing lasts 0.5 s and the object lives 0.8 s.
 */
using UnityEngine;

public class rayoYgarak : MonoBehaviour
{
    public float contador = 0.8f;
    public float finRayo = 0.5f;
    public GameObject rayo1;
    public GameObject rayo2;
    public float contadorRayo;
    public bool O1;
    [HideInInspector]public float tiempototal;



    private void Start()
    {
        // tiempototal keeps the starting lifetime, so Update can measure the elapsed time against
        // finRayo.
        tiempototal = contador;
    }
    private void Update()
    {
        contador -= Time.deltaTime;
        contadorRayo -= Time.deltaTime;

        

        if (contador < tiempototal - finRayo)
        {
            rayo1.SetActive(false);
            rayo2.SetActive(false);
        }else if(contadorRayo <= 0)
        {
            if (O1)
            {
                rayo1.SetActive(true);
                rayo2.SetActive(false);
                O1 = !O1;
            }
            else
            {
                rayo1.SetActive(false);
                rayo2.SetActive(true);
                O1 = !O1;
            }
            contadorRayo = Random.Range(0.05f,0.1f);
        }
        if (contador <= 0)
        {
            Destroy(gameObject);
        }

    }
}
