/*
 * Runs a two-player fight made of rounds. Awake loads each fighter's prefab from Resources using
 * names stored in PlayerPrefs. Start spawns both fighters, sets up their keys, layers, facing and
 * HUD, then starts the ComenzarRonda countdown that lets them move. While Jugando is true,
 * FixedUpdate runs the round clock, the storm that drains health once time reaches zero, and the
 * HUD bars, and it ends the round when a fighter is no longer alive. MostrarResultados either
 * loads scene 0 after a third win or destroys both fighters and calls Start again, so win counts
 * carry over between rounds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    [Header("Personajes comun")]
    public float Gravedad = 1.8f;
    [HideInInspector] public bool player1Win;
    /// <summary>
    /// Incremented once per finished round in FixedUpdate; Start does not reset it, so it keeps
    /// counting across rounds.
    /// </summary>
    [HideInInspector] public int numeroRondaActual = 1;
    /// <summary>
    /// Gates all per-step logic in FixedUpdate. It becomes true only at the end of ComenzarRonda
    /// and false as soon as a round ends, so the end-of-round branch fires once per round.
    /// </summary>
    [HideInInspector] public bool Jugando;

    

    /// <summary>
    /// Audio clips for the round announcements, all played one at a time through the single
    /// AudioSource that Start finds on this object.
    /// </summary>
    [System.Serializable]
    public class Sonidos
    {
        public AudioClip ready;
        public AudioClip fight;
        public AudioClip ko;
        public AudioClip final;
        [HideInInspector] public AudioSource miSource;
    }

    public Tiempos tiempos;
    [HideInInspector] public PauseMenu menuPausa;
    
    /// <summary>
    /// Round clock state; duracionActual counts whole seconds down from duracionPartida, and
    /// contadorReal tracks the fraction of the current second.
    /// </summary>
    [System.Serializable]
    public class Tiempos
    {
        public int duracionPartida = 60;
        [HideInInspector] public int duracionActual;
        /// <summary>
        /// Counts down from 1 by the physics step; each time it reaches 0 it is set back to 1 and
        /// one second is taken off duracionActual.
        /// </summary>
        [HideInInspector] public float contadorReal = 1f;
        /// <summary>
        /// Makes the storm's effects and HUD filter switch on only once per round even though the
        /// damage runs every step after time runs out.
        /// </summary>
        [HideInInspector]public bool tormentaActivada;

    }

    [System.Serializable]
    public class InterfazJugador//para ponerlo con referencias en el inspector con los numeros ordenados como se ponen
    {
        public Text Nombre;
        public Image Vida;
        public Image Energia;
        public Image Victoria1;
        public Image Victoria2;
        public Image Victoria3;
    }

    /// <summary>
    /// Per-player setup from the inspector: the spawn point, the key bindings that Start copies
    /// into the spawned PlayerScript, and the running win count.
    /// </summary>
    [System.Serializable]
    public class JugarorCosas
    {
        /// <summary>
        /// Drives the three Victoria icons: a value of 1 shows Victoria1, 2 adds Victoria2, and 3
        /// or more shows all three and ends the match.
        /// </summary>
        [HideInInspector]public int numeroVictorias;
        
        /// <summary>
        /// Replaced in Awake by the prefab loaded from Resources, so any value set in the inspector
        /// is overwritten.
        /// </summary>
        public GameObject prefabJugador;
        /// <summary>
        /// Filled in by Start each round from the newly instantiated prefab; the old instance is
        /// destroyed before the next Start.
        /// </summary>
        public PlayerScript jugador;
        [Space]
        public GameObject Spawn;
        public KeyCode izquierda;
        public KeyCode derecha;
        public KeyCode salto;
        public KeyCode ataqueLigero;
        public KeyCode ataquePesado;
        public KeyCode bloquear;
        public KeyCode definitiva;

    }

    [System.Serializable]
    public class Posiciones
    {
        public JugarorCosas player1;
        public JugarorCosas player2;
    }

    [System.Serializable]
    public class ElementosInterfaz
    {
        public Image filtroTormenta;
        public Image fade;
        public Text contadorTiempo;
        [Space]
        public Image KO;
        public Image victoria;
        public Text nombreGanador;
        [Space]
        public Image ready;
        public Image figth;
        public InterfazJugador player1;
        public InterfazJugador player2;
    }

    public Posiciones Jugadores;
    public ElementosInterfaz Interfaz;
    
    [HideInInspector]public camara miCamara;
    public Sonidos sonido;

    void Awake()
    {
        // The character name stored under each PlayerPrefs key is appended to a fixed Resources
        // folder path.
        string player1 = "personajes/prefabs personajes/" + PlayerPrefs.GetString("Player1Selection");
        string player2 = "personajes/prefabs personajes/" + PlayerPrefs.GetString("Player2Selection");
        // Carga el prefab
        Jugadores.player1.prefabJugador = (GameObject) Resources.Load(player1, typeof(GameObject));
        Jugadores.player2.prefabJugador = (GameObject) Resources.Load(player2, typeof(GameObject));
    }

    void Start()
    {
        // The pause menu stays locked from here until the countdown in ComenzarRonda finishes, so
        // it can't be opened during the intro.
        menuPausa = GetComponent<PauseMenu>();
        menuPausa.cosas.CanUseMenu = false;
        UnityEngine.Cursor.visible = false;
        UnityEngine.Cursor.lockState = CursorLockMode.Locked;

        Jugando = false;
        // Resetting the clock and storm flag here is what starts each new round fresh, because
        // MostrarResultados calls Start again between rounds.
        tiempos.duracionActual = tiempos.duracionPartida;
        tiempos.tormentaActivada = false;
        Interfaz.contadorTiempo.text = tiempos.duracionActual.ToString();
        Time.timeScale = 1;

        // Fades the full-screen fade image out over 1 s after a 0.2 s delay, revealing the arena
        // that MostrarResultados faded to black.
        StartCoroutine(FadeOut(1f, 0.2f));
        Jugadores.player1.jugador = Instantiate(Jugadores.player1.prefabJugador, Jugadores.player1.Spawn.transform.position, Jugadores.player1.prefabJugador.transform.rotation).GetComponent<PlayerScript>();
        Jugadores.player2.jugador = Instantiate(Jugadores.player2.prefabJugador, Jugadores.player2.Spawn.transform.position, Jugadores.player2.prefabJugador.transform.rotation).GetComponent<PlayerScript>();
        
        // A zero-duration CrossFadeAlpha hides each overlay at once, so all of them start
        // invisible before the countdown.
        Interfaz.filtroTormenta.CrossFadeAlpha(0, 0, true);
        Interfaz.KO.CrossFadeAlpha(0, 0, true);
        Interfaz.victoria.CrossFadeAlpha(0, 0, true);
        Interfaz.nombreGanador.CrossFadeAlpha(0, 0, true);
        Interfaz.ready.CrossFadeAlpha(0, 0, true);
        Interfaz.figth.CrossFadeAlpha(0, 0, true);

        sonido.miSource = GetComponent<AudioSource>();

        Interfaz.player1.Nombre.text = Jugadores.player1.jugador.historiaDelPersonaje.nombre.ToString();
        Interfaz.player2.Nombre.text = Jugadores.player2.jugador.historiaDelPersonaje.nombre.ToString();

        Interfaz.player1.Vida.fillAmount = Jugadores.player1.jugador.EstadisticasBase.PuntosDeSalud / Jugadores.player1.jugador.EstadisticasBase.VidaActual;
        Interfaz.player2.Vida.fillAmount = Jugadores.player2.jugador.EstadisticasBase.PuntosDeSalud / Jugadores.player2.jugador.EstadisticasBase.VidaActual;

        Interfaz.player1.Energia.fillAmount = Jugadores.player1.jugador.EstadisticasBase.contadorDefinitiva / Jugadores.player1.jugador.EstadisticasBase.energiaDefinitiva;
        Interfaz.player2.Energia.fillAmount = Jugadores.player2.jugador.EstadisticasBase.contadorDefinitiva / Jugadores.player2.jugador.EstadisticasBase.energiaDefinitiva;

        // Each player's icons are first all hidden and then re-shown up to their carried-over win
        // count; for example, 2 wins shows Victoria1 and Victoria2 but not Victoria3.
        Interfaz.player1.Victoria1.gameObject.SetActive(false);
        Interfaz.player1.Victoria2.gameObject.SetActive(false);
        Interfaz.player1.Victoria3.gameObject.SetActive(false);

        if (Jugadores.player1.numeroVictorias >= 1)
        {
            Interfaz.player1.Victoria1.gameObject.SetActive(true);
        }

        if (Jugadores.player1.numeroVictorias >= 2)
        {
            Interfaz.player1.Victoria2.gameObject.SetActive(true);
        }

        if (Jugadores.player1.numeroVictorias >= 3)
        {
            Interfaz.player1.Victoria3.gameObject.SetActive(true);
        }

        Interfaz.player2.Victoria1.gameObject.SetActive(false);
        Interfaz.player2.Victoria2.gameObject.SetActive(false);
        Interfaz.player2.Victoria3.gameObject.SetActive(false);

        if (Jugadores.player2.numeroVictorias >= 1)
        {
            Interfaz.player2.Victoria1.gameObject.SetActive(true);
        }

        if (Jugadores.player2.numeroVictorias >= 2)
        {
            Interfaz.player2.Victoria2.gameObject.SetActive(true);
        }

        if (Jugadores.player2.numeroVictorias >= 3)
        {
            Interfaz.player2.Victoria3.gameObject.SetActive(true);
        }



        // Fighters are spawned inactive and stay that way until ComenzarRonda finishes its
        // countdown.
        Jugadores.player1.jugador.EstadisticasBase.activo = false;
        // Player 1 gets layer 9 and player 2 gets layer 10. The loops only reach children and
        // grandchildren, so deeper descendants keep the prefab's layer.
        Jugadores.player1.jugador.gameObject.layer = 9;
        foreach (Transform child in Jugadores.player1.jugador.gameObject.transform)
        {
            if(child != null)
            {
                child.gameObject.layer = 9;
                foreach (Transform grandChild in child)
                {
                    if (grandChild != null) 
                    {
                        grandChild.gameObject.layer = 9;
                    }
                }
            }
        }
        
        Jugadores.player2.jugador.EstadisticasBase.activo = false;
        Jugadores.player2.jugador.gameObject.layer = 10;
        foreach (Transform child in Jugadores.player2.jugador.gameObject.transform)
        {
            if(child != null)
            {
                child.gameObject.layer = 10;
                foreach (Transform grandChild in child)
                {
                    if (grandChild != null) 
                    {
                        grandChild.gameObject.layer = 10;
                    }
                }
            }
        }        
        
        // Copies this slot's inspector key bindings into the spawned fighter, so the same
        // character prefab can be driven by either player's keys.
        Jugadores.player1.jugador.botones.izquierda = Jugadores.player1.izquierda;
        Jugadores.player1.jugador.botones.derecha = Jugadores.player1.derecha;
        Jugadores.player1.jugador.botones.saltoTecla = Jugadores.player1.salto;
        Jugadores.player1.jugador.botones.ataqueLigeroBoton = Jugadores.player1.ataqueLigero;
        Jugadores.player1.jugador.botones.ataquePesadoBoton = Jugadores.player1.ataquePesado;
        Jugadores.player1.jugador.botones.DefinitivaBoton = Jugadores.player1.definitiva;
        Jugadores.player1.jugador.botones.Escudo = Jugadores.player1.bloquear;
        
        Jugadores.player2.jugador.botones.izquierda = Jugadores.player2.izquierda;
        Jugadores.player2.jugador.botones.derecha = Jugadores.player2.derecha;
        Jugadores.player2.jugador.botones.saltoTecla = Jugadores.player2.salto;
        Jugadores.player2.jugador.botones.ataqueLigeroBoton = Jugadores.player2.ataqueLigero;
        Jugadores.player2.jugador.botones.ataquePesadoBoton = Jugadores.player2.ataquePesado;
        Jugadores.player2.jugador.botones.DefinitivaBoton = Jugadores.player2.definitiva;
        Jugadores.player2.jugador.botones.Escudo = Jugadores.player2.bloquear;

        

        // Whichever fighter starts on the right has its "personaje" model and attack container
        // turned 180° about Y so both face each other; its horizontal movement value ends at 0.
        if(Jugadores.player1.jugador.gameObject.transform.position.x < Jugadores.player2.jugador.gameObject.transform.position.x)
        {
            Jugadores.player2.jugador.transform.Find("personaje").gameObject.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Jugadores.player2.jugador.controller.MyVector3.x = -Jugadores.player1.jugador.EstadisticasBase.VelocidadMovimiento;
            Jugadores.player2.jugador.controller.contenedorAtaques.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Jugadores.player2.jugador.controller.MyVector3.x = 0;
        }
        else
        {
            Jugadores.player1.jugador.transform.Find("personaje").gameObject.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Jugadores.player1.jugador.controller.MyVector3.x = -Jugadores.player1.jugador.EstadisticasBase.VelocidadMovimiento;
            Jugadores.player1.jugador.controller.contenedorAtaques.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Jugadores.player1.jugador.controller.MyVector3.x = 0;
        }

        Jugadores.player1.jugador.GetComponent<PlayerScript>().EstadisticasBase.gravedad = Gravedad;
        Jugadores.player2.jugador.GetComponent<PlayerScript>().EstadisticasBase.gravedad = Gravedad;
       
        // Sets the camera's reset flag on every round start, since Start runs again for each
        // round.
        miCamara.reset = true;
        
        
        StartCoroutine(ComenzarRonda());
        
    }

    /// <summary>
    /// Intro sequence timed in real seconds so Time.timeScale does not affect it: 1 s wait, "ready"
    /// shown 0.7 s, 0.2 s gap, "fight" shown 0.7 s, then 0.05 s, for about 2.65 s before the
    /// fighters, Jugando and the pause menu are enabled.
    /// </summary>
    IEnumerator ComenzarRonda()
    {
        yield return new WaitForSecondsRealtime(1f);
        sonido.miSource.clip = sonido.ready;
        sonido.miSource.Play();
        Interfaz.ready.CrossFadeAlpha(1, 0.07f, true);
        yield return new WaitForSecondsRealtime(0.7f);
        Interfaz.ready.CrossFadeAlpha(0, 0.1f, true);
        yield return new WaitForSecondsRealtime(0.2f);
        sonido.miSource.clip = sonido.fight;
        sonido.miSource.Play();
        Interfaz.figth.CrossFadeAlpha(1, 0.07f, true);
        yield return new WaitForSecondsRealtime(0.7f);
        Interfaz.figth.CrossFadeAlpha(0, 0.1f, true);


        yield return new WaitForSecondsRealtime(0.05f);
        Jugadores.player1.jugador.EstadisticasBase.activo = true;
        Jugadores.player2.jugador.EstadisticasBase.activo = true;
        Jugando = true;
        menuPausa.cosas.CanUseMenu = true;
        
      
    }

    void FixedUpdate()
    {
        if (Jugando)
        {
        //Lógica de Tormenta
        if (tiempos.duracionActual <= 0)
        {
            // Once the clock has reached zero, this branch runs on every physics step until the
            // round ends; the flag limits the particle and filter setup to the first step.
            if (!tiempos.tormentaActivada)//solo se ejecuta una vez
            {
                Jugadores.player1.jugador.controller.particulasTormenta.SetActive(true);
                Jugadores.player2.jugador.controller.particulasTormenta.SetActive(true);
                Interfaz.filtroTormenta.CrossFadeAlpha(1, 0.5f, true);
                tiempos.tormentaActivada = true;
            }
            float damage1;
            // Damage is 5% of PuntosDeSalud per second, scaled by the step length. For example,
            // PuntosDeSalud 200 gives 10 per second, or 0.2 per 0.02 s physics step.
            damage1 = (Jugadores.player1.jugador.EstadisticasBase.PuntosDeSalud / 100) * 5; //las particulas producen un 5% de la vida total en daño
            Jugadores.player1.jugador.EstadisticasBase.VidaActual = Jugadores.player1.jugador.EstadisticasBase.VidaActual - (damage1 * Time.deltaTime);
            float damage2;
            damage2 = (Jugadores.player2.jugador.EstadisticasBase.PuntosDeSalud / 100) * 5; //las particulas producen un 5% de la vida total en daño
            Jugadores.player2.jugador.EstadisticasBase.VidaActual = Jugadores.player2.jugador.EstadisticasBase.VidaActual - (damage2 * Time.deltaTime);
        }

        // The fill is the fraction of health left; with VidaActual 50 and PuntosDeSalud 200 the
        // bar is 0.25 full.
        Interfaz.player1.Vida.fillAmount = Jugadores.player1.jugador.EstadisticasBase.VidaActual / Jugadores.player1.jugador.EstadisticasBase.PuntosDeSalud;
        Interfaz.player2.Vida.fillAmount = Jugadores.player2.jugador.EstadisticasBase.VidaActual / Jugadores.player2.jugador.EstadisticasBase.PuntosDeSalud;

        Interfaz.player1.Energia.fillAmount = Jugadores.player1.jugador.EstadisticasBase.contadorDefinitiva / Jugadores.player1.jugador.EstadisticasBase.energiaDefinitiva;
        Interfaz.player2.Energia.fillAmount = Jugadores.player2.jugador.EstadisticasBase.contadorDefinitiva / Jugadores.player2.jugador.EstadisticasBase.energiaDefinitiva;

        // A fully charged energy bar is tinted pure cyan (0,255,255); anything below full uses the
        // softer (70,220,220).
        if (Jugadores.player1.jugador.EstadisticasBase.contadorDefinitiva >= Jugadores.player1.jugador.EstadisticasBase.energiaDefinitiva)
        {
            Interfaz.player1.Energia.color = new Color32(0, 255, 255, 255);
        }
        else
        {
            Interfaz.player1.Energia.color = new Color32(70, 220, 220, 255);
        }

        if (Jugadores.player2.jugador.EstadisticasBase.contadorDefinitiva >= Jugadores.player2.jugador.EstadisticasBase.energiaDefinitiva)
        {
            Interfaz.player2.Energia.color = new Color32(0, 255, 255, 255);
        }
        else
        {
            Interfaz.player2.Energia.color = new Color32(70, 220, 220, 255);
        }

        //Lógica Tiempo
        //actualiza marcador de tiempo
        tiempos.contadorReal -= Time.deltaTime;
        if (tiempos.contadorReal <= 0)
        {
            tiempos.contadorReal = 1;
            tiempos.duracionActual--;
            // The clamp holds the displayed clock at 0, after which the storm branch above keeps
            // draining health.
            if (tiempos.duracionActual < 0)
            {
                tiempos.duracionActual = 0;
            }
            Interfaz.contadorTiempo.text = tiempos.duracionActual.ToString();
        }

        //Lógica KO o timeOut
        if (!Jugadores.player1.jugador.EstadisticasBase.vivo || !Jugadores.player2.jugador.EstadisticasBase.vivo || tiempos.duracionActual < 0)
        {
            // The round goes to the fighter with the higher fraction of health left, and the
            // winner's storm particles are switched off. If both fractions are equal, neither
            // branch runs, so no win is counted but the round still ends.
            if (Jugadores.player1.jugador.EstadisticasBase.VidaActual / Jugadores.player1.jugador.EstadisticasBase.PuntosDeSalud > Jugadores.player2.jugador.EstadisticasBase.VidaActual / Jugadores.player2.jugador.EstadisticasBase.PuntosDeSalud)
            {
                Jugadores.player1.numeroVictorias++;
                Jugadores.player2.jugador.controller.particulasTormenta.SetActive(false);
            }
            else if (Jugadores.player1.jugador.EstadisticasBase.VidaActual / Jugadores.player1.jugador.EstadisticasBase.PuntosDeSalud < Jugadores.player2.jugador.EstadisticasBase.VidaActual / Jugadores.player2.jugador.EstadisticasBase.PuntosDeSalud)
            {
                Jugadores.player2.numeroVictorias++;
                Jugadores.player1.jugador.controller.particulasTormenta.SetActive(false);
            }

            numeroRondaActual++;
            // Clearing Jugando here keeps this branch from starting MostrarResultados again on
            // later steps while the coroutine runs.
            Jugando = false;
            StartCoroutine(MostrarResultados(true));
        }
        }
    }
    

    /// <summary>
    /// Fades the full-screen fade image to transparent over time seconds after delayTime, both in
    /// real time.
    /// </summary>
    IEnumerator FadeOut(float time, float delayTime)
    {
        yield return new WaitForSecondsRealtime(delayTime);

        Interfaz.fade.CrossFadeAlpha(0, time, true);
    }

    /// <summary>
    /// Opposite of FadeOut: brings the fade image to fully opaque, and is used before a scene load
    /// or round restart.
    /// </summary>
    IEnumerator FadeIn(float time, float delayTime)
    {
        yield return new WaitForSecondsRealtime(delayTime);
        
        Interfaz.fade.CrossFadeAlpha(1, time, true);
    }

    /// <summary>
    /// Checks for a match winner before any waiting, so nombreGanador holds the name of whichever
    /// player has 3 or more wins. If both do, player 2's name is written last.
    /// </summary>
    IEnumerator MostrarResultados(bool ko)
    {
        bool seAcabo = false;
        if (Jugadores.player1.numeroVictorias >= 3)
        {
            seAcabo = true;
            Interfaz.nombreGanador.text = Jugadores.player1.jugador.historiaDelPersonaje.nombre.ToString();
        }
            
        if (Jugadores.player2.numeroVictorias >= 3)
        {
            seAcabo = true;
            Interfaz.nombreGanador.text = Jugadores.player2.jugador.historiaDelPersonaje.nombre.ToString();
        }

        yield return new WaitForSecondsRealtime(1f);

        //ronda de KO/TimeOut
        if (ko)
        {
            //Victorias player1
            if (Jugadores.player1.numeroVictorias >= 1)
            {
                Interfaz.player1.Victoria1.gameObject.SetActive(true);
            }

            if (Jugadores.player1.numeroVictorias >= 2)
            {
                Interfaz.player1.Victoria2.gameObject.SetActive(true);
            }

            if (Jugadores.player1.numeroVictorias >= 3)
            {
                Interfaz.player1.Victoria3.gameObject.SetActive(true);
            }

            //Victoria players2

            if (Jugadores.player2.numeroVictorias >= 1)
            {
                Interfaz.player2.Victoria1.gameObject.SetActive(true);
            }

            if (Jugadores.player2.numeroVictorias >= 2)
            {
                Interfaz.player2.Victoria2.gameObject.SetActive(true);
            }

            if (Jugadores.player2.numeroVictorias >= 3)
            {
                Interfaz.player2.Victoria3.gameObject.SetActive(true);
            }

            //sonido KO
            sonido.miSource.clip = sonido.ko;
            sonido.miSource.Play();

            Interfaz.KO.CrossFadeAlpha(1, 0.1f, true);
            yield return new WaitForSecondsRealtime(2);
            Interfaz.KO.CrossFadeAlpha(0, 0.2f, true);
        }

        //ronda de victoria final

        if (seAcabo)
        {
            yield return new WaitForSecondsRealtime(0.5f);
            Interfaz.victoria.CrossFadeAlpha(1, 0.1f, true);
            Interfaz.nombreGanador.CrossFadeAlpha(1, 0.1f, true);
          

            yield return new WaitForSecondsRealtime(4f);
            
            StartCoroutine(FadeIn(1.5f, 0));
            yield return new WaitForSecondsRealtime(1.5f);
            SceneManager.LoadScene(0);
        }
        else
        {
            yield return new WaitForSecondsRealtime(0.5f);
            StartCoroutine(FadeIn(0.7f, 0));
            Jugando = false;
            yield return new WaitForSecondsRealtime(0.7f);
            Destroy(Jugadores.player1.jugador.gameObject);
            Destroy(Jugadores.player2.jugador.gameObject);
            // Start is called directly rather than by Unity, so it re-spawns fighters, resets the
            // clock and HUD and starts a new ComenzarRonda, while the numeroVictorias counts are
            // kept.
            Start();
        }
    }
    #region inputs
    /// <summary>
    /// Each gamepad handler sets the fighter's UltimoBoton to the key bound for that action and
    /// sets contadorBoton to 0.2, as if that key had just been pressed.
    /// </summary>
    private void AttackGamepad1()
    {
        Jugadores.player1.jugador.botones.UltimoBoton = Jugadores.player1.jugador.botones.ataqueLigeroBoton;
        Jugadores.player1.jugador.botones.contadorBoton = 0.2f;
    }

    private void AttackGamepad2()
    {
        
        Jugadores.player2.jugador.botones.UltimoBoton = Jugadores.player2.jugador.botones.ataqueLigeroBoton;
        Jugadores.player2.jugador.botones.contadorBoton = 0.2f;
    }

    private void HeavyAttackGamepad1()
    {
        Jugadores.player1.jugador.botones.UltimoBoton = Jugadores.player1.jugador.botones.ataquePesadoBoton;
        Jugadores.player1.jugador.botones.contadorBoton = 0.2f;
    }

    private void HeavyAttackGamepad2()
    {
        
        Jugadores.player2.jugador.botones.UltimoBoton = Jugadores.player2.jugador.botones.ataquePesadoBoton;
        Jugadores.player2.jugador.botones.contadorBoton = 0.2f;
    }

    private void DefinitivaGamepad1()
    {
        Jugadores.player1.jugador.botones.UltimoBoton = Jugadores.player1.jugador.botones.DefinitivaBoton;
        Jugadores.player1.jugador.botones.contadorBoton = 0.2f;
    }

    private void DefinitivaGamepad2()
    {
        Jugadores.player2.jugador.botones.UltimoBoton = Jugadores.player2.jugador.botones.DefinitivaBoton;
        Jugadores.player2.jugador.botones.contadorBoton = 0.2f;
    }
    #endregion

}
