/*
 * Runs Ygarak's ultimate and a passive heal. While the game manager's storm is active or its
 * duration is zero, a living player regains 5% of PuntosDeSalud per second, or 25% more while
 * contador runs. When the player's ultimate flag rises, it adds 0.1 to speed and 5 to six attack
 * strengths, then starts contador. When contador runs out, it subtracts the same amounts. An
 * animation event spawns the lightning prefab, and QuitarInmunidad, invoked 1.3 s after the start,
 * ends the knockback immunity.
 */
using UnityEngine;

public class YgarakDefinitiva : MonoBehaviour
{
    public GameObject rayosYgarak;
    public GameObject rayos;

    public Referencias misRefer;

    [Space]
    public float duracionUlti = 5;

    [Space]
    public bool definitivaActivada;
    [HideInInspector] public float contador;
    private void Start()
    {
        misRefer.player = GetComponent<PlayerScript>();
        misRefer.definitivaActiva = misRefer.player.EstadisticasBase.PuedoUsarDefinitiva;
        misRefer.gManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
    }


    private void Update()
    {
        //Mientras la tormenta esta activada, el HP se va restaurando
        if (misRefer.gManager.tiempos.tormentaActivada || misRefer.gManager.tiempos.duracionActual == 0)
        {
            if(misRefer.player.EstadisticasBase.vivo)
            {
                float fuerza;
                // With PuntosDeSalud 200, fuerza is 10 HP per second, and 12.5 while the ultimate
                // timer runs.
                fuerza = (misRefer.player.EstadisticasBase.PuntosDeSalud / 100) * 5;

                if (contador > 0)
                {
                    fuerza = fuerza + fuerza * 0.25f;
                }
                // Multiplying by Time.deltaTime turns fuerza into a rate per second instead of per
                // frame.
                misRefer.player.EstadisticasBase.VidaActual = misRefer.player.EstadisticasBase.VidaActual + fuerza *Time.deltaTime;
            }
        }
       
        // The local definitivaActivada makes the bonuses apply once per activation, since the
        // player's flag stays true until the timer ends.
        if (!definitivaActivada && misRefer.player.EstadisticasBase.definitivaActivada)
        {
            misRefer.player.noPuedeDesequilibrarse = true;
            misRefer.player.EstadisticasCombate.movimientoBloqueado = true;
            misRefer.player.EstadisticasBase.contador = 1f;
            misRefer.player.EstadisticasBase.VelocidadMovimiento = misRefer.player.EstadisticasBase.VelocidadMovimiento + 0.1f;
            misRefer.player.controller.Sprite.SetBool("sprint", true);
            misRefer.player.controller.Sprite.SetTrigger("definitiva");
            Invoke("QuitarInmunidad", 1.3f);
            // contador both ends the bonuses and gives the 25% heal boost.
            contador = duracionUlti;
            definitivaActivada = true;
            misRefer.player.EstadisticasCombate.GolpeLigero.Ataque1.Fuerza = misRefer.player.EstadisticasCombate.GolpeLigero.Ataque1.Fuerza + 5;
            misRefer.player.EstadisticasCombate.GolpeLigero.Ataque2.Fuerza = misRefer.player.EstadisticasCombate.GolpeLigero.Ataque2.Fuerza + 5;
            misRefer.player.EstadisticasCombate.GolpeLigero.Ataque3.Fuerza = misRefer.player.EstadisticasCombate.GolpeLigero.Ataque3.Fuerza + 5;
            misRefer.player.EstadisticasCombate.GolpePesado.Fuerza = misRefer.player.EstadisticasCombate.GolpePesado.Fuerza + 5;
            misRefer.player.EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Fuerza = misRefer.player.EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Fuerza + 5;
            misRefer.player.EstadisticasCombate.GolpesAereos.golpePesadoAereo.Fuerza = misRefer.player.EstadisticasCombate.GolpesAereos.golpePesadoAereo.Fuerza + 5;
        }

        if(contador > 0)
        {
            contador -= Time.deltaTime;

            // These subtractions must match the additions made at activation exactly. Changing one
            // amount without the other leaves the stats permanently shifted.
            if(definitivaActivada && contador <= 0)
            {
                misRefer.player.EstadisticasBase.VelocidadMovimiento = misRefer.player.EstadisticasBase.VelocidadMovimiento - 0.1f;
                misRefer.player.controller.Sprite.SetBool("sprint", false);
                misRefer.player.EstadisticasCombate.GolpeLigero.Ataque1.Fuerza = misRefer.player.EstadisticasCombate.GolpeLigero.Ataque1.Fuerza -5;
                misRefer.player.EstadisticasCombate.GolpeLigero.Ataque2.Fuerza = misRefer.player.EstadisticasCombate.GolpeLigero.Ataque2.Fuerza -5;
                misRefer.player.EstadisticasCombate.GolpeLigero.Ataque3.Fuerza = misRefer.player.EstadisticasCombate.GolpeLigero.Ataque3.Fuerza -5;
                misRefer.player.EstadisticasCombate.GolpePesado.Fuerza = misRefer.player.EstadisticasCombate.GolpePesado.Fuerza -5;
                misRefer.player.EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Fuerza = misRefer.player.EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Fuerza -5;
                misRefer.player.EstadisticasCombate.GolpesAereos.golpePesadoAereo.Fuerza = misRefer.player.EstadisticasCombate.GolpesAereos.golpePesadoAereo.Fuerza -5;
                rayos.SetActive(false);
                definitivaActivada = false;
                misRefer.player.EstadisticasBase.definitivaActivada = false;
            }

        }

        if (definitivaActivada)
        {
            // activacionUlti is reset to false after use, so each animation event spawns the
            // lightning only once.
            if (misRefer.player.controller.Sprite.GetComponent<EventosAnimacion>().activacionUlti == true)
            {
                Instantiate(rayosYgarak, transform.position, rayosYgarak.transform.rotation);
                // Setting duracionActual to 0 also satisfies the heal condition at the top of
                // Update.
                misRefer.gManager.tiempos.duracionActual = 0;
                rayos.SetActive(true);
                misRefer.player.controller.Sprite.GetComponent<EventosAnimacion>().activacionUlti = false;
            }


            // The ultimate charge is held at zero for as long as the ultimate lasts.
            misRefer.player.EstadisticasBase.contadorDefinitiva = 0;
        }

    }

    /// <summary>
    /// Called by name through Invoke, so renaming the method silently breaks the call. It also
    /// hides the controller's Definitiva object.
    /// </summary>
    void QuitarInmunidad()
    {
        misRefer.player.noPuedeDesequilibrarse = false;
        misRefer.player.controller.Definitiva.SetActive(false);
    }
}
