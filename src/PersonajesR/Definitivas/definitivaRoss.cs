/*
 * Runs Ross's spinning ultimate as two states kept in misRefer.definitivaActiva. On the frame the
 * player's ultimate flag appears, it sets fixed damage and knockback and blocks normal attacks. It
 * also shows the particles, grants knockback immunity and slows movement to 80%. On later frames
 * it toggles the hitbox. After duracionUlti seconds it undoes all of this and resets the charge.
 */
using UnityEngine;

public class definitivaRoss : MonoBehaviour
{
    public Referencias misRefer;
    [HideInInspector]public float contador;
    [Space]
    public float duracionUlti = 2.5f;
    public float empujon = 0.1f;
    public float danio = 2;
    public GameObject hitboxUlti;
    public GameObject particulas;
    [HideInInspector] public float contadorGiro;
    [HideInInspector]public float guardarVel;

    private void Start()
    {
        misRefer.player = GetComponent<PlayerScript>();
        misRefer.definitivaActiva = misRefer.player.EstadisticasBase.PuedoUsarDefinitiva;
        misRefer.gManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
        // guardarVel is read only once. Both the slowdown and the restore use it, so any speed
        // change made after Start is overwritten when the ultimate ends.
        guardarVel = misRefer.player.EstadisticasBase.VelocidadMovimiento;
    }


    private void Update()
    {
        // If Start copied true from PuedoUsarDefinitiva, the first frame takes the else branch
        // with contador at 0. That runs the ending steps once and clears the flag.
        if (misRefer.player.EstadisticasBase.definitivaActivada && !misRefer.definitivaActiva)
        {
            misRefer.player.noPuedeDesequilibrarse = true;
            misRefer.player.controller.Sprite.SetBool("definitiva", true);
            misRefer.player.EstadisticasCombate.damageActual = danio;
            misRefer.player.EstadisticasCombate.EmpujonActual = empujon;
            misRefer.player.EstadisticasCombate.noPuedoAtacar = true;
            particulas.SetActive(true);
            misRefer.definitivaActiva = true;
            contador = duracionUlti;
            // The first hitbox toggle comes after 0.15 s and each later one after 0.2 s, so a 2.5
            // s ultimate flips it about 12 times.
            contadorGiro = 0.15f;
            misRefer.player.EstadisticasBase.VelocidadMovimiento = guardarVel * 0.8f;
        }
        else if (misRefer.definitivaActiva)
        {
            contador -= Time.deltaTime;
            contadorGiro -= Time.deltaTime;

            if (contadorGiro <= 0)
            {
                contadorGiro = 0.2f;
                hitboxUlti.SetActive(!hitboxUlti.gameObject.active);
            }

            if (contador <= 0)
            {
                // The hitbox is forced off because the toggling may have left it active.
                hitboxUlti.SetActive(false);
                misRefer.player.noPuedeDesequilibrarse = false;
                misRefer.player.EstadisticasBase.definitivaActivada = false;
                misRefer.definitivaActiva = false;
                misRefer.player.EstadisticasBase.contadorDefinitiva = 0;
                misRefer.player.EstadisticasCombate.noPuedoAtacar = false;
                particulas.SetActive(false);
                misRefer.player.controller.Sprite.SetBool("definitiva", false);
                misRefer.player.EstadisticasBase.VelocidadMovimiento = guardarVel;
            }

        }

    }
}
