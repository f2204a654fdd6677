/*
 * Moves a spawned projectile along its local x axis every frame and destroys it when its lifetime
 * runs out or when destruirBala becomes true, spawning the explosion prefab only in that second
 * case. Damage and push are copied from the owning player's combat stats in Start, so player must
 * be assigned before then.
 */
using UnityEngine;
public class Disparo : MonoBehaviour
{
    [Range(0.1f, 3)]
    public float velocidad;

    [Range(0.5f, 10)]
    public float tiempoDeVida;
    [HideInInspector]public float contador;
    [HideInInspector]public float damage;
    [HideInInspector]public float empujon;
    [HideInInspector] public PlayerScript player;
    [HideInInspector] public bool destruirBala;

    
    [Space]
    public GameObject explosion;
   

    private void Start()
    {
        contador = tiempoDeVida;
        damage = player.EstadisticasCombate.damageActual;
        empujon = player.EstadisticasCombate.EmpujonActual;
    }

    void Update()
    {
        // Speed is scaled by 10, so velocidad 1 covers 10 units per second along the direction the
        // projectile was spawned facing.
        gameObject.transform.Translate(velocidad * Time.deltaTime * 10, 0f, 0.0f);
        contador -= Time.deltaTime;
        if (contador <= 0)
        {
            Destroy(gameObject);
        }
        if (destruirBala)
        {
            if (explosion != null)
            {
                Instantiate(explosion, gameObject.transform.position, explosion.transform.rotation);
            }
            Destroy(gameObject);

        }

    }
}
