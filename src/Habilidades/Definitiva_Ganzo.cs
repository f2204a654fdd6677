/*
 * Turns the player's ultimate flag into one ultimate strike. Start fills the shared Referencias.
 * Update then waits for the ultimate flag and for the combat stats to allow acting. It copies the
 * golpeDefinitiva hit's damage, knockback, forward dash and effects into the current attack,
 * triggers the animation and locks movement. Finally it clears the flag and the charge counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class Definitiva_Ganzo : MonoBehaviour
{
    public Referencias misRefer;

    void Start()
    {
        misRefer.player = GetComponent<PlayerScript>();
        misRefer.definitivaActiva = misRefer.player.EstadisticasBase.PuedoUsarDefinitiva;
        misRefer.gManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
    }


    private void Update()
    {
        // The block runs once per activation, because its last steps clear definitivaActivada. It
        // also needs the controller's puedoSaltar flag and must not be blocked from attacking,
        // moving or blocking.
        if (misRefer.player.controller.puedoSaltar && misRefer.player.EstadisticasBase.definitivaActivada && misRefer.player && !misRefer.player.EstadisticasCombate.noPuedoAtacar && !misRefer.player.EstadisticasCombate.movimientoBloqueado && !misRefer.player.EstadisticasCombate.bloqueando)
        {
            misRefer.player.sonidos.actual = misRefer.player.sonidos.Definitiva;
            misRefer.player.controller.Sprite.SetTrigger("Definitiva");
            misRefer.player.EstadisticasCombate.damageActual = misRefer.player.EstadisticasCombate.golpeDefinitiva.Fuerza;
            misRefer.player.EstadisticasCombate.EmpujonActual = misRefer.player.EstadisticasCombate.golpeDefinitiva.Empujon;
            misRefer.player.EstadisticasCombate.movimientoBloqueado = true;
            // The hit's Duracion goes into the base contador at the same moment movement is
            // locked.
            misRefer.player.EstadisticasBase.contador = misRefer.player.EstadisticasCombate.golpeDefinitiva.Duracion;
            misRefer.player.EstadisticasCombate.DashActual.x = misRefer.player.EstadisticasCombate.golpeDefinitiva.Avance;
            misRefer.player.EstadisticasCombate.DashActual.y = 0;
            misRefer.player.EstadisticasCombate.DashActual.z = 0;


            // DashNegativo follows the sign of Avance: for example, an Avance of -2 sets it true,
            // and 0 or more sets it false.
            if (misRefer.player.EstadisticasCombate.DashActual.x < 0)
            {

                misRefer.player.EstadisticasCombate.DashNegativo = true;
            }
            else
            {
                misRefer.player.EstadisticasCombate.DashNegativo = false;
            }

            misRefer.player.EstadisticasCombate.particulasActuales = misRefer.player.EstadisticasCombate.golpeDefinitiva.ParticulasYEfectos;
            misRefer.player.botones.UltimoBoton = KeyCode.Escape;
            // Clearing the flag and zeroing the charge counter keeps the strike from repeating and
            // restarts the charge from zero.
            misRefer.player.EstadisticasBase.definitivaActivada = false;
            misRefer.player.EstadisticasBase.contadorDefinitiva = 0;
        }
    }
}
