/*
 * Links a character's animation clips to its combat: animation events call these public methods by
 * name to open hit windows, fire projectiles, play attack and footstep sounds and toggle the
 * attack dash. Start takes the PlayerScript from two transforms up, registers this component as
 * its misEventos, and copies the prefab and spawn point of each attack marked EsUnDisparo into
 * disparos and Salidadisparo. Each attack event then either instantiates that prefab, handing it
 * the player, or enables the matching hitbox on player.controller, and schedules DesactivoHitbox
 * 0.2 seconds later.
 */
using UnityEngine;

public class EventosAnimacion : MonoBehaviour
{
    public PlayerScript player;
    [HideInInspector]
    public ProyectilesDisparos disparos;
    [HideInInspector]
    public SalidaDeDisparos Salidadisparo;
    /// <summary>
    /// Footstep clips; SonidoPaso picks one at random, so the array needs at least one entry.
    /// </summary>
    public AudioClip[] pasos;
    public AtaquesSonidos ataques;
    /// <summary>
    /// Kept apart from ataquesSource, because Play on one source stops its current clip, so steps
    /// and attacks can sound together.
    /// </summary>
    public AudioSource pasosSource;
    public AudioSource ataquesSource;

    /// <summary>
    /// Raised by the definitivaActivacion animation event; this class only ever sets it to true.
    /// </summary>
    [HideInInspector]public bool activacionUlti;
    // Start is called before the first frame update
    void Start()
    {
        //Conexion de scripts en tiempo de ejecucion con el player
        
        player = (transform.parent.transform.parent).GetComponent<PlayerScript>();
        // The player is read from the grandparent transform, so this object must sit two levels
        // below it. With one EventosAnimacion on this object, GetComponent returns this instance.
        player.misEventos = GetComponent<EventosAnimacion>();
        #region Bases proyectiles
        // Only attacks flagged as shots get a prefab and spawn point copied. The events below read
        // the same flag again to choose their path, so it must keep the value it had at Start.
        if (player.EstadisticasCombate.GolpeLigero.Ataque1.Disparo.EsUnDisparo)
        {
            disparos.ligero1 = player.EstadisticasCombate.GolpeLigero.Ataque1.Disparo.proyectil;
            Salidadisparo.ligero1 = player.EstadisticasCombate.GolpeLigero.Ataque1.Disparo.salidaProyectil;
        }
        if (player.EstadisticasCombate.GolpeLigero.Ataque2.Disparo.EsUnDisparo)
        {
            disparos.ligero2 = player.EstadisticasCombate.GolpeLigero.Ataque2.Disparo.proyectil;
            Salidadisparo.ligero2 = player.EstadisticasCombate.GolpeLigero.Ataque2.Disparo.salidaProyectil;
        }
        if (player.EstadisticasCombate.GolpeLigero.Ataque3.Disparo.EsUnDisparo)
        {
            disparos.ligero3 = player.EstadisticasCombate.GolpeLigero.Ataque3.Disparo.proyectil;
            Salidadisparo.ligero3 = player.EstadisticasCombate.GolpeLigero.Ataque3.Disparo.salidaProyectil;
        }
        if (player.EstadisticasCombate.GolpePesado.Disparo.EsUnDisparo)
        {
            disparos.pesado = player.EstadisticasCombate.GolpePesado.Disparo.proyectil;
            Salidadisparo.pesado = player.EstadisticasCombate.GolpePesado.Disparo.salidaProyectil;
        }
        if (player.EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Disparo.EsUnDisparo)
        {
            disparos.ligeroAereo = player.EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Disparo.proyectil;
            Salidadisparo.ligeroAereo = player.EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Disparo.salidaProyectil;
        }
        if (player.EstadisticasCombate.GolpesAereos.golpePesadoAereo.Disparo.EsUnDisparo)
        {
            disparos.pesadoAereo = player.EstadisticasCombate.GolpesAereos.golpePesadoAereo.Disparo.proyectil;
            Salidadisparo.pesadoAereo = player.EstadisticasCombate.GolpesAereos.golpePesadoAereo.Disparo.salidaProyectil;
        }
        if (player.EstadisticasCombate.golpeDefinitiva.Disparo.EsUnDisparo)
        {
            disparos.definitiva = player.EstadisticasCombate.golpeDefinitiva.Disparo.proyectil;
            Salidadisparo.definitiva = player.EstadisticasCombate.golpeDefinitiva.Disparo.salidaProyectil;
        }
        #endregion
    }


    #region Eventos de animaciones(esto se podria haber desarrollado de forma general,pero habia problemas con las referencias)
    /// <summary>
    /// Animation event for the first light attack. A shot spawns at its spawn point but takes the
    /// attack container's rotation, so Disparo's local x movement follows the container's facing; a
    /// melee attack enables the Ligero1 hitbox instead.
    /// </summary>
    public void ActivoHitboxLigero1()
    {

        if (player.EstadisticasCombate.GolpeLigero.Ataque1.Disparo.EsUnDisparo)
        {
            GameObject Disparo = Instantiate(disparos.ligero1, Salidadisparo.ligero1.transform.position, player.controller.contenedorAtaques.transform.rotation);
            
            // Set right after Instantiate, before the projectile's Start runs on a later frame and
            // reads damage and push from this player.
            Disparo.GetComponent<Disparo>().player = player;
            
            
        }
        else
        {
            player.controller.Ligero1.SetActive(true);
        }
        // Invoke finds the method by its string name, so renaming DesactivoHitbox stops hitboxes
        // closing. Each attack schedules its own call, so a second attack within 0.2 s has its
        // hitbox closed early by the first timer.
        Invoke("DesactivoHitbox", 0.2f);
        // Float Random.Range includes both ends, giving a pitch from 0.8 to 1.2; Play restarts the
        // source, cutting off any earlier attack clip.
        ataquesSource.pitch = Random.Range(0.8f,1.2f);
        ataquesSource.clip = ataques.ataque1;
        ataquesSource.Play();
        player.EncenderParticulasDelAtaque();
    }
    /// <summary>
    /// Same flow as ActivoHitboxLigero1, with the second light attack's prefab, hitbox and clip.
    /// </summary>
    public void ActivoHitboxLigero2()
    {
        
        if(player.EstadisticasCombate.GolpeLigero.Ataque2.Disparo.EsUnDisparo)
        {
            GameObject Disparo = Instantiate(disparos.ligero2, Salidadisparo.ligero2.transform.position, player.controller.contenedorAtaques.transform.rotation);
            Disparo.GetComponent<Disparo>().player = player;
           
        }
        else
        {
            player.controller.Ligero2.SetActive(true);
        }

        Invoke("DesactivoHitbox", 0.2f);
        ataquesSource.pitch = Random.Range(0.8f, 1.2f);
        ataquesSource.clip = ataques.ataque2;
        ataquesSource.Play();
        player.EncenderParticulasDelAtaque();
    }
    public void ActivoHitboxLigero3()
    {
        
        if (player.EstadisticasCombate.GolpeLigero.Ataque3.Disparo.EsUnDisparo)
        {
            GameObject Disparo = Instantiate(disparos.ligero3, Salidadisparo.ligero3.transform.position, player.controller.contenedorAtaques.transform.rotation);
          

            Disparo.GetComponent<Disparo>().player = player;
        }
        else
        {
            player.controller.Ligero3.SetActive(true);
        }
        Invoke("DesactivoHitbox", 0.2f);
        ataquesSource.pitch = Random.Range(0.8f, 1.2f);
        ataquesSource.clip = ataques.ataque3;
        ataquesSource.Play();
        player.EncenderParticulasDelAtaque();
    }
    
    /// <summary>
    /// Heavy attack, voiced by ataquePesado.
    /// </summary>
    public void ActivoHitboxPesado()
    {

        if (player.EstadisticasCombate.GolpePesado.Disparo.EsUnDisparo)
        {
            GameObject Disparo = Instantiate(disparos.pesado, Salidadisparo.pesado.transform.position, player.controller.contenedorAtaques.transform.rotation);
           

            Disparo.GetComponent<Disparo>().player = player;
        }
        else
        {
            player.controller.Pesado.SetActive(true);
        }
        Invoke("DesactivoHitbox", 0.2f);
        ataquesSource.pitch = Random.Range(0.8f, 1.2f);
        ataquesSource.clip = ataques.ataquePesado;
        ataquesSource.Play();
        player.EncenderParticulasDelAtaque();
    }
    
    
    /// <summary>
    /// Aerial light attack, voiced by ataqueAereo.
    /// </summary>
    public void ActivoHitboxLigeroAereo()
    {

        if (player.EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Disparo.EsUnDisparo)
        {
            GameObject Disparo = Instantiate(disparos.ligeroAereo, Salidadisparo.ligeroAereo.transform.position, player.controller.contenedorAtaques.transform.rotation);
            Disparo.GetComponent<Disparo>().player = player;
            
        }
        else
        {
            player.controller.LigeroAereo.SetActive(true);
        }
        Invoke("DesactivoHitbox", 0.2f);
        ataquesSource.pitch = Random.Range(0.8f, 1.2f);
        ataquesSource.clip = ataques.ataqueAereo;
        ataquesSource.Play();
        player.EncenderParticulasDelAtaque();
    }
    public void ActivoHitboxPesadoAereo()
    {

        if (player.EstadisticasCombate.GolpesAereos.golpePesadoAereo.Disparo.EsUnDisparo)
        {
            GameObject Disparo = Instantiate(disparos.pesadoAereo, Salidadisparo.pesadoAereo.transform.position, player.controller.contenedorAtaques.transform.rotation);
            Disparo.GetComponent<Disparo>().player = player;
            
            

        }
        else
        {
            player.controller.PesadoAereo.SetActive(true);
        }
        Invoke("DesactivoHitbox", 0.2f);
        ataquesSource.pitch = Random.Range(0.8f, 1.2f);
        ataquesSource.clip = ataques.ataquePesadoAereo;
        ataquesSource.Play();
        player.EncenderParticulasDelAtaque();
    }
    /// <summary>
    /// Ultimate attack; uses the same definitiva clip that sonidoDefinitiva plays on its own.
    /// </summary>
    public void ActivoHitboxAtaqueDefinitiva()
    {

        if (player.EstadisticasCombate.golpeDefinitiva.Disparo.EsUnDisparo)
        {
            GameObject Disparo = Instantiate(disparos.definitiva, Salidadisparo.definitiva.transform.position, player.controller.contenedorAtaques.transform.rotation);
            Disparo.GetComponent<Disparo>().player = player;
            

        }
        else
        {
            player.controller.Definitiva.SetActive(true);
        }
        Invoke("DesactivoHitbox", 0.2f);
        ataquesSource.pitch = Random.Range(0.8f, 1.2f);
        ataquesSource.clip = ataques.definitiva;
        ataquesSource.Play();
        player.EncenderParticulasDelAtaque();
    }
    /// <summary>
    /// Turns off all seven hitboxes, not only the one enabled, so it behaves the same after a shot
    /// or a melee hit and repeated calls change nothing more; it also stops the particles each
    /// attack event started.
    /// </summary>
    public void DesactivoHitbox()
    {
        player.controller.Ligero1.SetActive(false);
        player.controller.Ligero2.SetActive(false);
        player.controller.Ligero3.SetActive(false);
        player.controller.Pesado.SetActive(false);
        player.controller.LigeroAereo.SetActive(false);
        player.controller.PesadoAereo.SetActive(false);
        player.controller.Definitiva.SetActive(false);
        player.ApagarParticulasDelAtaque();
    }
    /// <summary>
    /// Plays only the ultimate clip, with no hitbox, projectile or particle change.
    /// </summary>
    public void sonidoDefinitiva()
    {
        ataquesSource.clip = ataques.definitiva;
        ataquesSource.pitch = Random.Range(0.8f, 1.2f);
        ataquesSource.Play();

    }

    public void definitivaActivacion()
    {
        activacionUlti = true;
    }
    #endregion

    /// <summary>
    /// ActivoAvance and DesactivoAvance bracket the dash on the player's combat stats, so a clip
    /// that fires only the first leaves DashAtaque on.
    /// </summary>
    public void ActivoAvance()
    {
        player.EstadisticasCombate.DashAtaque = true;
    }

    public void DesactivoAvance()
    {
        player.EstadisticasCombate.DashAtaque = false;
    }
    public void SonidoPaso()
    {
        // Integer Random.Range excludes its upper bound, so the index runs from 0 to pasos.Length
        // - 1; an empty array makes pasos[0] throw.
        int randomPasos = Random.Range(0, pasos.Length);
        pasosSource.clip = pasos[randomPasos];
        pasosSource.pitch = Random.Range(0.8f, 1.2f);
        pasosSource.Play();


    }
}
