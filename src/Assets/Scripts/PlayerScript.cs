/*
 * Drives one fighter on a plane locked at z = 0. Awake finds child objects, audio sources and
 * particle systems by name and computes a stat total. Update records key presses, and FixedUpdate
 * turns them into walking, jumping, blocking and attacks before moving the CharacterController
 * once per physics step. Keyboard polling and the Input System callbacks write to the same state:
 * direction flags, a held-block flag and a one-slot action buffer in botones that expires after
 * 0.2 s. Incoming hits arrive in OnTriggerEnter, which reads damage and push from the attacking
 * PlayerScript or a Disparo and sets the stun and knockback state that later physics steps play
 * out.
 */
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// Awake expects a CharacterController and an AudioSource on this object, plus children with the
/// exact names it looks up. Any missing name makes Find return null and the following member access
/// throw.
/// </summary>
public class PlayerScript : MonoBehaviour
{


    /// <summary>
    /// Holds the key bindings and the single buffered action. Update and the Input System callbacks
    /// write it, and FixedUpdate reads and consumes it.
    /// </summary>
    [HideInInspector]
    public buttons botones;
    [System.Serializable]
    public class buttons
    {
        /// <summary>
        /// The pending action. KeyCode.Escape is written as the empty value whenever an action is
        /// consumed or its window runs out, so an action bound to Escape would look pending after
        /// every consume.
        /// </summary>
        public KeyCode UltimoBoton;
        /// <summary>
        /// Seconds left on the buffered press. A press shortly before landing or before an action
        /// lock ends still fires if the action becomes possible within 0.2 s.
        /// </summary>
        public float contadorBoton;
        public KeyCode saltoTecla = KeyCode.Space, ataqueLigeroBoton = KeyCode.X, ataquePesadoBoton = KeyCode.C, DefinitivaBoton = KeyCode.Q, derecha = KeyCode.RightArrow, izquierda = KeyCode.LeftArrow, abajo = KeyCode.DownArrow, Escudo = KeyCode.S;
    }

    [HideInInspector]
    public MyController controller;
    [System.Serializable]
    public class MyController
    {
        public GameObject particulasTormenta;
        /// <summary>
        /// Appended to the character name to form the GameObject name in Awake.
        /// </summary>
        public int NumeroJugador;
        public CharacterController MiCharacterController;
        /// <summary>
        /// A displacement per physics step, not a velocity per second. x is rebuilt each step and
        /// zeroed after Move, while y persists and accumulates gravity.
        /// </summary>
        public Vector3 MyVector3;
        /// <summary>
        /// Grounded flag. Landing in OnControllerColliderHit sets it; jumping or leaving a "suelo"
        /// trigger clears it. It also decides whether the light and heavy buttons give ground or
        /// air attacks.
        /// </summary>
        public bool puedoSaltar = true;
        [Space]
        public GameObject contenedorAtaques;
        public Animator Sprite; //en un objeto child
        [Space]
        public GameObject Ligero1, Ligero2, Ligero3, Pesado, Definitiva, PesadoAereo, LigeroAereo;
        /// <summary>
        /// Invulnerability timer, counted down per frame in Update. OnTriggerEnter ignores "ataque"
        /// colliders while it is above zero, so a hitbox that overlaps for several frames lands
        /// only once.
        /// </summary>
        public float contadorRecibirAtaque;
    }

    public CharacterLore historiaDelPersonaje; //info sobre el personaje
    [System.Serializable]
    public class CharacterLore
    {
        /// <summary>
        /// Used in Awake as the prefix of the GameObject name.
        /// </summary>
        public string nombre;
        [TextArea(5, 5)]
        public string historia;
        [TextArea(4, 4)]
        public string DescripcionDefinitiva;
    }

    /// <summary>
    /// Health, speed and jump tuning, plus the ultimate meter and life flags. Awake rescales
    /// VelocidadMovimiento and resets VidaActual.
    /// </summary>
    public MyBaseStats EstadisticasBase;
    [System.Serializable]
    public class MyBaseStats
    {


        [HideInInspector]
        public float VidaActual;
        [HideInInspector]
        public float contador;
        [HideInInspector]
        public float gravedad = 1.8f;
        [Space]
        [Range(100, 500)]
        public float PuntosDeSalud = 150;
        [Range(0.2f, 3.5f)]
        public float VelocidadMovimiento = 2;
        [Space]
        [Range(0.3f, 0.6f)]
        public float fuerzaSalto = 0.5f;
        /// <summary>
        /// Meter threshold. contadorDefinitiva is capped at this value, and the ultimate is ready
        /// only while the meter has reached it.
        /// </summary>
        public float energiaDefinitiva;
        [HideInInspector]
        public float contadorDefinitiva;
        [HideInInspector]
        public bool PuedoUsarDefinitiva;
        /// <summary>
        /// Set when the ultimate button is pending while the meter is full; this class never sets
        /// it back to false.
        /// </summary>
        [HideInInspector]
        public bool definitivaActivada;
        /// <summary>
        /// FixedUpdate handles input, shield, attacks and timers only while this is true. Otherwise
        /// only gravity, knockback and Move run.
        /// </summary>
        [HideInInspector]
        public bool activo;
        public bool vivo = true;


    }

    [System.Serializable]
    public class BasicAttack
    {
        [Space]
        public AttackParticles ParticulasYEfectos;
        public Shoot Disparo;

        [Range(2, 30)]
        public float Fuerza = 5;


        [Range(0f, 10f)]
        public float Empujon = 10;
        [Range(-2f, 2f)]
        public float Avance = 0.2f;


        [Range(0.1f, 1f)]
        public float Duracion = 0.15f;
    }

    [System.Serializable]
    public class MyBasicAttackStats
    {
        public BasicAttack Ataque1, Ataque2, Ataque3;
        [HideInInspector]
        public float tiempoActivacionAtaqueLigero;
        [HideInInspector]
        public int contadorAtaqueLigero = 1;

    }
    [System.Serializable]
    public class Shoot
    {
        public bool EsUnDisparo;
        public GameObject proyectil, salidaProyectil;

    }
    [System.Serializable]
    public class AttackParticles
    {
        public ParticleSystem[] particula;
        public TrailRenderer[] estela;

    }
    [System.Serializable]
    public class HeavyAttack
    {
        [Space]
        public AttackParticles ParticulasYEfectos;
        public Shoot Disparo;

        [Range(4, 70)]
        public float Fuerza = 10;
        [Range(0f, 20f)]
        public float Empujon = 10;
        [Range(-2f, 2f)]
        public float Avance = 0.2f;


        [Range(0.2f, 2f)]
        public float Duracion = 0.2f;
    }

    [System.Serializable]
    public class DefinitiveAttack
    {
        [Space]
        public AttackParticles ParticulasYEfectos;
        public Shoot Disparo;

        [Range(4, 150)]
        public float Fuerza = 10;
        [Range(0f, 20f)]

        public float Empujon = 10;
        [Range(-2f, 2f)]
        public float Avance = 0.2f;


        [Range(0.2f, 1f)]
        public float Duracion = 0.2f;
    }

    [System.Serializable]
    public class MyJumpingAttacks
    {
        public BasicAttack golpeLigeroAereo;
        public HeavyAttack golpePesadoAereo;
    }

    public MyCombatStats EstadisticasCombate;
    /// <summary>
    /// Attack tuning plus the runtime combat state. FixedUpdate and OnTriggerEnter share it, and
    /// opponents read damageActual and EmpujonActual from it when hit.
    /// </summary>
    [System.Serializable]
    public class MyCombatStats
    {
        public MyBasicAttackStats GolpeLigero;
        public HeavyAttack GolpePesado;
        public DefinitiveAttack golpeDefinitiva;
        public MyJumpingAttacks GolpesAereos;

        /// <summary>
        /// Set by either air attack and cleared only when landing.
        /// </summary>
        [HideInInspector]
        public bool yaHeAtacado;
        /// <summary>
        /// While true, all four attack branches are skipped; this class only reads it.
        /// </summary>
        [HideInInspector]
        public bool noPuedoAtacar;
        /// <summary>
        /// True during a ground attack or a stun. It stops walking, jumping, blocking and new
        /// ground or air attacks until contador runs out.
        /// </summary>
        [HideInInspector]
        public bool movimientoBloqueado;
        [HideInInspector]
        public bool meEmpujan;
        /// <summary>
        /// Damage of the attack in progress. A victim's OnTriggerEnter reads it from the attacker
        /// when a melee hitbox touches it.
        /// </summary>
        [HideInInspector]
        public float damageActual;
        /// <summary>
        /// While true, FixedUpdate decays DashActual toward zero and overrides MyVector3.x with
        /// DashFinal.x. Taking an unblocked hit sets it false.
        /// </summary>
        [HideInInspector]
        public bool DashAtaque;
        [HideInInspector]
        public Vector3 DashActual;
        [HideInInspector]
        public bool DashNegativo;
        /// <summary>
        /// DashActual turned into world direction: negated when the attack container faces left.
        /// </summary>
        [HideInInspector]
        public Vector3 DashFinal;
        /// <summary>
        /// EmpujonActual is the push of the attack in progress. empujonEjeX is the knockback added
        /// to x each step, signed away from the attacker and decayed toward zero.
        /// </summary>
        [HideInInspector]
        public float EmpujonActual, empujonEjeX;

        /// <summary>
        /// Action lock applied to this player by an unblocked hit, unless noPuedeDesequilibrarse is
        /// set.
        /// </summary>
        [HideInInspector]
        public float stunTime = 0.1f;
        [Header("Escudo")]
        public Color colorEscudo;
        [HideInInspector]
        public bool bloqueando;
        /// <summary>
        /// Shield capacity, and its regeneration per second, which only runs while not blocking.
        /// </summary>
        public float vidaEscudo, regeneracionEscudo;
        [HideInInspector]
        public float currentEscudo;
        [HideInInspector]
        public ParticleSystem particulasEscudo, particulasEscudoRoto, particulasEscudoCargado;

        /// <summary>
        /// Set when a blocked hit empties the shield. Blocking is refused until regeneration fills
        /// the shield completely.
        /// </summary>
        [HideInInspector]
        public bool escudoRoto;

        [HideInInspector]
        public AttackParticles particulasActuales;
    }
    [HideInInspector]
    public bool noPuedeDesequilibrarse;
    [HideInInspector]
    public float puntosTotales;
    [HideInInspector]
    public ParticleSystem.MainModule main;
    [HideInInspector]
    public EventosAnimacion misEventos;

    [Space]
    public characterSounds sonidos;
    [System.Serializable]
    public class characterSounds
    {
        public AudioClip escudoRoto, escudoRecargado;
        [Space]
        public AudioClip golpeLigero, golpePesado;
        [Space]
        public AudioClip Definitiva, DefinitivaCargada;
        [Space]
        public AudioClip muerte;
        /// <summary>
        /// Sound of this player's current attack. The victim plays it on its own emisorSonido when
        /// hit.
        /// </summary>
        [HideInInspector]
        public AudioClip actual;
        /// <summary>
        /// emisorSonido, on this object, plays incoming hit sounds. emisorSonido2, on the attack
        /// container, plays shield, ultimate-ready and death cues.
        /// </summary>
        [HideInInspector]
        public AudioSource emisorSonido, emisorSonido2;

    }
    [HideInInspector]
    public bool derecha, izquierda, bloquearApretado;
    /// <summary>
    /// Order matters: puntosTotales uses the raw inspector values, so it must run before
    /// VelocidadMovimiento is divided by 10 and before the third light hit's Duracion gets its
    /// extra 0.4 s.
    /// </summary>
    void Awake()
    {
        // With the field defaults: 150 + 2*10 = 170, plus three light Fuerza of 5 gives 185, minus
        // 3*0.15*10 = 4.5 gives 180.5, plus heavy 10 - 0.2*10 = 8 gives 188.5.
        puntosTotales = EstadisticasBase.PuntosDeSalud + (EstadisticasBase.VelocidadMovimiento * 10);
        puntosTotales += EstadisticasCombate.GolpeLigero.Ataque1.Fuerza + EstadisticasCombate.GolpeLigero.Ataque2.Fuerza + EstadisticasCombate.GolpeLigero.Ataque3.Fuerza;
        puntosTotales += -EstadisticasCombate.GolpeLigero.Ataque1.Duracion * 10 - EstadisticasCombate.GolpeLigero.Ataque2.Duracion * 10 - EstadisticasCombate.GolpeLigero.Ataque3.Duracion * 10;
        puntosTotales += EstadisticasCombate.GolpePesado.Fuerza - EstadisticasCombate.GolpePesado.Duracion * 10;

        EstadisticasBase.VelocidadMovimiento /= 10;
        controller.MiCharacterController = GetComponent<CharacterController>();

        controller.contenedorAtaques = transform.Find("Contenedor Ataques").gameObject;
        // The Animator is taken from the first child of "personaje", not from "personaje" itself.
        controller.Sprite = transform.Find("personaje").transform.GetChild(0).gameObject.GetComponent<Animator>();

        // Each hitbox is looked up under the container by its exact name.
        controller.Ligero1 = controller.contenedorAtaques.transform.Find("ataque ligero1").gameObject;
        controller.Ligero2 = controller.contenedorAtaques.transform.Find("ataque ligero2").gameObject;
        controller.Ligero3 = controller.contenedorAtaques.transform.Find("ataque ligero3").gameObject;
        controller.Pesado = controller.contenedorAtaques.transform.Find("ataque pesado").gameObject;
        controller.Definitiva = controller.contenedorAtaques.transform.Find("ataque definitiva").gameObject;
        controller.LigeroAereo = controller.contenedorAtaques.transform.Find("ataque ligero aereo").gameObject;
        controller.PesadoAereo = controller.contenedorAtaques.transform.Find("ataque pesado aereo").gameObject;

        controller.particulasTormenta = transform.Find("particulas tormenta").gameObject;

        // The name is the character name followed by the player number, e.g. nombre "X" and
        // NumeroJugador 2 give "X2".
        name = historiaDelPersonaje.nombre + controller.NumeroJugador;

        //ajustes de Stats
        EstadisticasCombate.GolpeLigero.Ataque3.Duracion += 0.4f; //ya de paso que solo ocurre en el tercer golpe

        //escudos
        EstadisticasCombate.currentEscudo = EstadisticasCombate.vidaEscudo;
        // The three shield effects under "escudo": the ring shown while blocking, the break burst
        // and the recharge flash.
        EstadisticasCombate.particulasEscudo = transform.Find("escudo").transform.Find("circulo").gameObject.GetComponent<ParticleSystem>();
        EstadisticasCombate.particulasEscudoRoto = transform.Find("escudo").transform.Find("circulo trozos").gameObject.GetComponent<ParticleSystem>();
        EstadisticasCombate.particulasEscudoCargado = transform.Find("escudo").transform.Find("circulo cargado").gameObject.GetComponent<ParticleSystem>();

        //sonidos
        sonidos.emisorSonido = GetComponent<AudioSource>();
        sonidos.emisorSonido2 = transform.Find("Contenedor Ataques").GetComponent<AudioSource>();

        // The ring starts in the player's shield color; FixedUpdate switches it between this color
        // and white by shield level.
        main = EstadisticasCombate.particulasEscudo.main;
        main.startColor = EstadisticasCombate.colorEscudo;

        // Health starts full, after PuntosDeSalud has been read for puntosTotales.
        EstadisticasBase.VidaActual = EstadisticasBase.PuntosDeSalud;

    }

    /// <summary>
    /// Runs once per rendered frame and only records input and frame-rate timers; movement and
    /// combat happen in FixedUpdate.
    /// </summary>
    void Update()
    {


        // Forces z back to 0 each frame so collisions cannot push the character off the play
        // plane.
        transform.position = new Vector3(transform.position.x, transform.position.y, 0);

        // Releasing a key clears the direction that FixedUpdate's GetKey polling set.
        if (Input.GetKeyUp(botones.derecha))
        {
            derecha = false;
        }
        if (Input.GetKeyUp(botones.izquierda))
        {
            izquierda = false;
        }
        // While dead, the death trigger is set again every frame.
        if (!EstadisticasBase.vivo)
        {
            controller.Sprite.SetTrigger("muerte");
        }

        // After death FixedUpdate stops decaying knockback, so this per-frame decay at 1.5 per
        // second lets a dead body slide to a stop. Crossing zero clears both the push and the x
        // displacement.
        if (EstadisticasCombate.empujonEjeX > 0 && EstadisticasBase.vivo == false)
        {
            EstadisticasCombate.empujonEjeX -= Time.deltaTime * 1.5f;
            if (EstadisticasCombate.empujonEjeX < 0)
            {
                EstadisticasCombate.empujonEjeX = 0;
                controller.MyVector3.x = 0;
            }
        }
        if (EstadisticasCombate.empujonEjeX < 0 && EstadisticasBase.vivo == false)
        {
            EstadisticasCombate.empujonEjeX += Time.deltaTime * 1.5f;
            if (EstadisticasCombate.empujonEjeX > 0)
            {
                EstadisticasCombate.empujonEjeX = 0;
                controller.MyVector3.x = 0;
            }
        }

        if (controller.contadorRecibirAtaque > 0)
        {
            controller.contadorRecibirAtaque -= Time.deltaTime;
        }



        // Each press overwrites the one buffer slot and restarts the 0.2 s window. If several keys
        // go down in one frame, the last check that matches wins, in the order jump, light, heavy,
        // ultimate.
        if (Input.GetKeyDown(botones.saltoTecla))
        {
            botones.UltimoBoton = botones.saltoTecla;
            botones.contadorBoton = 0.2f;
        }
        if (Input.GetKeyDown(botones.ataqueLigeroBoton))
        {
            botones.UltimoBoton = botones.ataqueLigeroBoton;
            botones.contadorBoton = 0.2f;
        }
        if (Input.GetKeyDown(botones.ataquePesadoBoton))
        {
            botones.UltimoBoton = botones.ataquePesadoBoton;
            botones.contadorBoton = 0.2f;
        }
        if (Input.GetKeyDown(botones.DefinitivaBoton))
        {
            botones.UltimoBoton = botones.DefinitivaBoton;
            botones.contadorBoton = 0.2f;
        }



    }

    /// <summary>
    /// Per physics step: gravity and the health clamp first; then, if alive and active, buffer
    /// expiry, the ultimate meter, shield, direction, jump, attacks, dash and the lock timer;
    /// finally knockback, the fall cap, one Move and the x reset.
    /// </summary>
    void FixedUpdate()
    {
        controller.MyVector3.y -= EstadisticasBase.gravedad * Time.deltaTime;



        //si lo de la salud ocurre en update, no durara lo mismo en todos los framerates, si ocurre en fixedupdate, el mensaje de recibirempuje aguanta con update

        //topes salud
        if (EstadisticasBase.VidaActual < 0)
        {
            EstadisticasBase.VidaActual = 0;
        }
        else if (EstadisticasBase.VidaActual > EstadisticasBase.PuntosDeSalud)
        {
            EstadisticasBase.VidaActual = EstadisticasBase.PuntosDeSalud;
        }




        // The death branch below fires on the step where VidaActual has been clamped to 0.
        if (EstadisticasBase.VidaActual > 0 && EstadisticasBase.activo)
        {

            if (botones.contadorBoton > 0)
            {
                // When the window runs out, the press is dropped by writing the empty value, so a
                // stale press cannot fire later.
                botones.contadorBoton -= Time.deltaTime;
                if (botones.contadorBoton <= 0)
                {
                    botones.UltimoBoton = KeyCode.Escape;
                }
            }

            //la barra del minihud que indica como de cargada esta la definitiva
            if (EstadisticasBase.contadorDefinitiva >= EstadisticasBase.energiaDefinitiva)
            {
                EstadisticasBase.contadorDefinitiva = EstadisticasBase.energiaDefinitiva;
                // The ready sound plays only on the false-to-true change, once per full charge.
                if (EstadisticasBase.PuedoUsarDefinitiva == false)
                {
                    EstadisticasBase.PuedoUsarDefinitiva = true;
                    sonidos.emisorSonido2.clip = sonidos.DefinitivaCargada;
                    sonidos.emisorSonido2.Play();

                }
            }
            else
            {
                // Any meter below the threshold makes the ultimate unavailable again.
                EstadisticasBase.PuedoUsarDefinitiva = false;
            }

            if (EstadisticasBase.PuedoUsarDefinitiva)
            {
                // This only raises definitivaActivada; the buffered button is left to expire on
                // its own timer.
                if (botones.UltimoBoton == botones.DefinitivaBoton)
                {
                    EstadisticasBase.definitivaActivada = true;
                }
            }

            //escudo
            float vidadelEscudo = EstadisticasCombate.currentEscudo / EstadisticasCombate.vidaEscudo;


            // The shield refills only while not blocking, e.g. at 20 per second a 40-point shield
            // refills from empty in 2 s. The color ratio above is taken before this step's refill.
            if (EstadisticasCombate.bloqueando == false)
            {
                if (EstadisticasCombate.currentEscudo < EstadisticasCombate.vidaEscudo)
                {
                    EstadisticasCombate.currentEscudo += Time.deltaTime * EstadisticasCombate.regeneracionEscudo;
                }
            }

            // Caps the shield. The first time it is full again after breaking, the broken state
            // ends with a flash and a sound.
            if (EstadisticasCombate.currentEscudo >= EstadisticasCombate.vidaEscudo)
            {
                EstadisticasCombate.currentEscudo = EstadisticasCombate.vidaEscudo;
                if (EstadisticasCombate.escudoRoto)
                {
                    EstadisticasCombate.escudoRoto = false;
                    EstadisticasCombate.particulasEscudoCargado.Play();
                    sonidos.emisorSonido2.clip = sonidos.escudoRecargado;
                    sonidos.emisorSonido2.Play();
                }
            }


            bool BotonPulsado = false;
            // The block counts as held if either the keyboard key is down or the gamepad callback
            // reported a press.
            if (Input.GetKey(botones.Escudo) || bloquearApretado)
            {
                BotonPulsado = true;
            }
            // Blocking needs the player grounded, free of an action lock and with an unbroken
            // shield; otherwise the block flag and animator bool are forced off each step.
            if (BotonPulsado == true && EstadisticasCombate.movimientoBloqueado == false && controller.puedoSaltar && EstadisticasCombate.escudoRoto == false)
            {
                EstadisticasCombate.bloqueando = true;
                controller.Sprite.SetBool("bloqueo", true);
            }
            else
            {
                EstadisticasCombate.bloqueando = false;
                controller.Sprite.SetBool("bloqueo", false);
            }

            if (EstadisticasCombate.bloqueando)
            {
                // Below 70% the ring turns white, e.g. 27 of 40 is 0.675.
                if (vidadelEscudo >= 0.7f)
                {
                    main.startColor = EstadisticasCombate.colorEscudo;
                }
                else
                {
                    main.startColor = Color.white;
                }


                EstadisticasCombate.particulasEscudo.Play();
            }
            else
            {
                // Clear removes the particles already emitted, so the ring vanishes at once on
                // release.
                EstadisticasCombate.particulasEscudo.Stop();
                EstadisticasCombate.particulasEscudo.Clear();
            }


            // Left is tested after right, so with both keys held the character faces and moves
            // left.
            if (Input.GetKey(botones.derecha))
            {
                derecha = true;
                izquierda = false;
            }
            if (Input.GetKey(botones.izquierda))
            {
                izquierda = true;
                derecha = false;
            }
            else if (derecha == false && izquierda == false)
            {
                izquierda = false;
                derecha = false;
            }

            // Turning rotates the visible character and the attack container together, so hitboxes
            // and the dash direction follow the facing.
            if ((derecha == true && EstadisticasCombate.movimientoBloqueado == false) && EstadisticasCombate.bloqueando == false)
            {
                //derecha
                transform.Find("personaje").gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
                controller.MyVector3.x = (EstadisticasBase.VelocidadMovimiento); //no es necesario el deltatime

                controller.contenedorAtaques.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            if ((izquierda == true && EstadisticasCombate.movimientoBloqueado == false) && EstadisticasCombate.bloqueando == false)
            {
                //izquierda
                transform.Find("personaje").gameObject.transform.rotation = Quaternion.Euler(0, 180, 0);
                controller.MyVector3.x = -(EstadisticasBase.VelocidadMovimiento); //no es necesario el deltatime


                controller.contenedorAtaques.transform.rotation = Quaternion.Euler(0, 180, 0);
            }

            //resetear valor si compiten en posiciones contrarias x defecto
            if ((derecha == false && izquierda == false) || EstadisticasCombate.movimientoBloqueado || EstadisticasCombate.bloqueando)
            {
                // Standing still, locked or blocking all zero the walking x before dash and
                // knockback are added.
                controller.MyVector3.x = 0;
                controller.Sprite.SetBool("corriendo", false);
            }
            else
            {
                if (EstadisticasCombate.movimientoBloqueado == false && EstadisticasCombate.bloqueando == false)
                {
                    controller.Sprite.SetBool("corriendo", true);
                }

            }

            // A jump needs a pending jump press, ground contact and no lock or block. It sets y to
            // fuerzaSalto and consumes the buffer so one press jumps once.
            if (botones.UltimoBoton == botones.saltoTecla && controller.puedoSaltar && EstadisticasCombate.movimientoBloqueado == false && EstadisticasCombate.bloqueando == false)
            {
                controller.MyVector3.y = EstadisticasBase.fuerzaSalto;
                controller.Sprite.SetTrigger("salto");
                controller.Sprite.SetBool("en el aire", true);
                controller.Sprite.SetBool("salto bool", true);
                controller.puedoSaltar = false;
                botones.UltimoBoton = KeyCode.Escape;


            }

            // Air light attack: only while airborne and before this jump's air attack. Unlike
            // ground attacks it does not set movimientoBloqueado, so walking continues.
            if (EstadisticasCombate.noPuedoAtacar == false && (botones.UltimoBoton == botones.ataqueLigeroBoton) && controller.puedoSaltar == false && EstadisticasCombate.movimientoBloqueado == false && EstadisticasCombate.yaHeAtacado == false && EstadisticasCombate.bloqueando == false)
            {
                sonidos.actual = sonidos.golpeLigero;
                controller.Sprite.SetTrigger("ataqueLigeroAereo");
                EstadisticasCombate.damageActual = EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Fuerza;
                EstadisticasCombate.EmpujonActual = EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Empujon;
                controller.Sprite.SetBool("attacking", true);
                // In the air Avance is vertical displacement, not a dash: a positive value gives a
                // small hop, and gravity resumes from there.
                controller.MyVector3.y = EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Avance;
                EstadisticasBase.contador = EstadisticasCombate.GolpesAereos.golpeLigeroAereo.Duracion;
                EstadisticasCombate.yaHeAtacado = true;
                EstadisticasCombate.particulasActuales = EstadisticasCombate.GolpesAereos.golpeLigeroAereo.ParticulasYEfectos;
                botones.UltimoBoton = KeyCode.Escape;
            }

            if (EstadisticasCombate.noPuedoAtacar == false && (botones.UltimoBoton == botones.ataquePesadoBoton) && controller.puedoSaltar == false && EstadisticasCombate.movimientoBloqueado == false && EstadisticasCombate.yaHeAtacado == false && EstadisticasCombate.bloqueando == false)
            {
                sonidos.actual = sonidos.golpePesado;

                controller.Sprite.SetTrigger("ataquePesadoAereo");
                EstadisticasCombate.damageActual = EstadisticasCombate.GolpesAereos.golpePesadoAereo.Fuerza;
                EstadisticasCombate.EmpujonActual = EstadisticasCombate.GolpesAereos.golpePesadoAereo.Empujon;
                controller.Sprite.SetBool("attacking", true);
                controller.MyVector3.y = EstadisticasCombate.GolpesAereos.golpePesadoAereo.Avance;
                EstadisticasBase.contador = EstadisticasCombate.GolpesAereos.golpePesadoAereo.Duracion;
                EstadisticasCombate.yaHeAtacado = true;
                EstadisticasCombate.particulasActuales = EstadisticasCombate.GolpesAereos.golpePesadoAereo.ParticulasYEfectos;
                botones.UltimoBoton = KeyCode.Escape;
            }


            // Ground light attack. It does not check yaHeAtacado and sets the action lock, so the
            // next hit in the chain can only start once contador has run out.
            if (EstadisticasCombate.noPuedoAtacar == false && (botones.UltimoBoton == botones.ataqueLigeroBoton) && controller.puedoSaltar == true && EstadisticasCombate.movimientoBloqueado == false && EstadisticasCombate.bloqueando == false)
            {
                sonidos.actual = sonidos.golpeLigero;

                // Hit 1 advances the counter to 2, hit 2 to 3, and hit 3 back to 1, so presses
                // cycle 1, 2, 3, 1.
                if (EstadisticasCombate.GolpeLigero.contadorAtaqueLigero == 1)
                {
                    EstadisticasCombate.GolpeLigero.contadorAtaqueLigero = 2;
                    controller.Sprite.SetTrigger("ataqueLigero1");
                    EstadisticasCombate.damageActual = EstadisticasCombate.GolpeLigero.Ataque1.Fuerza;
                    EstadisticasCombate.EmpujonActual = EstadisticasCombate.GolpeLigero.Ataque1.Empujon;
                    EstadisticasCombate.movimientoBloqueado = true;
                    controller.Sprite.SetBool("attacking", true);
                    EstadisticasCombate.DashActual = new Vector3(EstadisticasCombate.GolpeLigero.Ataque1.Avance, 0, 0);
                    if (EstadisticasCombate.DashActual.x < 0)
                    {
                        EstadisticasCombate.DashNegativo = true;
                    }
                    else
                    {
                        EstadisticasCombate.DashNegativo = false;
                    }
                    EstadisticasBase.contador = EstadisticasCombate.GolpeLigero.Ataque1.Duracion;
                    // The chain window is the hit's duration plus 0.5 s, e.g. 0.15 gives 0.65 s to
                    // buffer the next hit before the chain resets.
                    EstadisticasCombate.GolpeLigero.tiempoActivacionAtaqueLigero = EstadisticasCombate.GolpeLigero.Ataque1.Duracion + 0.5f;
                    EstadisticasCombate.particulasActuales = EstadisticasCombate.GolpeLigero.Ataque1.ParticulasYEfectos;
                }
                else if (EstadisticasCombate.GolpeLigero.contadorAtaqueLigero == 2)
                {
                    EstadisticasCombate.GolpeLigero.contadorAtaqueLigero++;
                    controller.Sprite.SetTrigger("ataqueLigero2");
                    controller.Sprite.SetBool("attacking", true);
                    EstadisticasCombate.damageActual = EstadisticasCombate.GolpeLigero.Ataque2.Fuerza;
                    EstadisticasCombate.EmpujonActual = EstadisticasCombate.GolpeLigero.Ataque2.Empujon;
                    EstadisticasCombate.movimientoBloqueado = true;
                    EstadisticasCombate.DashActual = new Vector3(EstadisticasCombate.GolpeLigero.Ataque2.Avance, 0, 0);
                    if (EstadisticasCombate.DashActual.x < 0)
                    {
                        EstadisticasCombate.DashNegativo = true;
                    }
                    else
                    {
                        EstadisticasCombate.DashNegativo = false;
                    }
                    EstadisticasBase.contador = EstadisticasCombate.GolpeLigero.Ataque2.Duracion;
                    EstadisticasCombate.GolpeLigero.tiempoActivacionAtaqueLigero = EstadisticasCombate.GolpeLigero.Ataque2.Duracion + 0.5f;
                    EstadisticasCombate.particulasActuales = EstadisticasCombate.GolpeLigero.Ataque2.ParticulasYEfectos;
                }
                else if (EstadisticasCombate.GolpeLigero.contadorAtaqueLigero == 3)
                {
                    EstadisticasCombate.GolpeLigero.contadorAtaqueLigero = 1;
                    controller.Sprite.SetTrigger("ataqueLigero3");
                    controller.Sprite.SetBool("attacking", true);
                    EstadisticasCombate.damageActual = EstadisticasCombate.GolpeLigero.Ataque3.Fuerza;
                    EstadisticasCombate.EmpujonActual = EstadisticasCombate.GolpeLigero.Ataque3.Empujon;
                    EstadisticasCombate.movimientoBloqueado = true;
                    EstadisticasCombate.DashActual = new Vector3(EstadisticasCombate.GolpeLigero.Ataque3.Avance, 0, 0);
                    if (EstadisticasCombate.DashActual.x < 0)
                    {
                        EstadisticasCombate.DashNegativo = true;
                    }
                    else
                    {
                        EstadisticasCombate.DashNegativo = false;
                    }
                    // Awake adds 0.4 to this Duracion, so the default 0.15 locks for 0.55 s and
                    // opens a 1.05 s window.
                    EstadisticasBase.contador = EstadisticasCombate.GolpeLigero.Ataque3.Duracion;
                    EstadisticasCombate.GolpeLigero.tiempoActivacionAtaqueLigero = EstadisticasCombate.GolpeLigero.Ataque3.Duracion + 0.5f;
                    EstadisticasCombate.particulasActuales = EstadisticasCombate.GolpeLigero.Ataque3.ParticulasYEfectos;
                }


                // The buffer is cleared even if no chain branch matched.
                botones.UltimoBoton = KeyCode.Escape; //cuando tecleas una segunda vez saltaria al segundo ataque, entonces hay que volver al valor inicial.
            }
            // The window counts down whether or not the player presses anything; once it drops
            // below zero, the next light attack restarts at hit 1.
            if (EstadisticasCombate.GolpeLigero.tiempoActivacionAtaqueLigero > 0)
            {
                EstadisticasCombate.GolpeLigero.tiempoActivacionAtaqueLigero -= Time.deltaTime;
                if (EstadisticasCombate.GolpeLigero.tiempoActivacionAtaqueLigero < 0)
                {
                    EstadisticasCombate.GolpeLigero.contadorAtaqueLigero = 1;
                }
            }
            // Ground heavy attack. It neither reads nor changes the light chain counter or window.
            if (EstadisticasCombate.noPuedoAtacar == false && (botones.UltimoBoton == botones.ataquePesadoBoton) && controller.puedoSaltar == true && EstadisticasCombate.movimientoBloqueado == false && EstadisticasCombate.bloqueando == false)
            {
                sonidos.actual = sonidos.golpePesado;

                controller.Sprite.SetTrigger("ataquePesado");
                EstadisticasCombate.damageActual = EstadisticasCombate.GolpePesado.Fuerza;
                EstadisticasCombate.EmpujonActual = EstadisticasCombate.GolpePesado.Empujon;
                EstadisticasCombate.movimientoBloqueado = true;
                EstadisticasCombate.DashActual = new Vector3(EstadisticasCombate.GolpePesado.Avance, 0, 0);
                if (EstadisticasCombate.DashActual.x < 0)
                {
                    EstadisticasCombate.DashNegativo = true;
                }
                else
                {
                    EstadisticasCombate.DashNegativo = false;
                }
                EstadisticasBase.contador = EstadisticasCombate.GolpePesado.Duracion;
                EstadisticasCombate.particulasActuales = EstadisticasCombate.GolpePesado.ParticulasYEfectos;
                botones.UltimoBoton = KeyCode.Escape;
            }

            // The dash loses 0.5 per second toward zero, e.g. Avance 0.2 lasts 0.4 s or about 20
            // steps at 0.02 s.
            if (EstadisticasCombate.DashAtaque)
            {
                if (EstadisticasCombate.DashNegativo == false)
                {
                    EstadisticasCombate.DashActual.x -= Time.deltaTime * 0.5f;
                }
                else
                {
                    EstadisticasCombate.DashActual.x += Time.deltaTime * 0.5f;
                }

            }

            // The dash ends once it reaches or crosses zero in its own direction.
            if ((EstadisticasCombate.DashNegativo == false && EstadisticasCombate.DashActual.x <= 0) || (EstadisticasCombate.DashNegativo && EstadisticasCombate.DashActual.x >= 0))//ultimo x elimino el Dash
            {
                EstadisticasCombate.DashAtaque = false;
            }

            // Euler(0, 180, 0) has a quaternion y of 1, and Euler(0, 0, 0) has 0. A nonzero y
            // therefore means the container faces left, and the dash is mirrored.
            if (transform.Find("Contenedor Ataques").transform.rotation.y != 0) //la rotacion menos 1
            {
                EstadisticasCombate.DashFinal.x = EstadisticasCombate.DashActual.x * -1;
            }
            else
            {
                EstadisticasCombate.DashFinal.x = EstadisticasCombate.DashActual.x;
            }
            if (EstadisticasCombate.DashAtaque)
            {
                // The dash replaces the walking x for this step rather than adding to it.
                controller.MyVector3.x = EstadisticasCombate.DashFinal.x;
            }

            if (EstadisticasBase.contador > 0)
            {
                EstadisticasBase.contador -= Time.deltaTime;

                // When the lock expires, movement is freed and the "attacking" and "stun" bools
                // are cleared. An attack or stun only ends here.
                if (EstadisticasBase.contador <= 0)
                {
                    EstadisticasCombate.movimientoBloqueado = false;
                    controller.Sprite.SetBool("attacking", false);
                    controller.Sprite.SetBool("stun", false);
                }
            }

        }
        else if (EstadisticasBase.vivo && EstadisticasBase.activo)
        {
            EstadisticasBase.vivo = false;
            controller.Sprite.SetBool("attacking", false);
            controller.Sprite.SetBool("corriendo", false);
            controller.Sprite.SetTrigger("muerte");
        }
        else if (EstadisticasBase.vivo)
        {
            controller.Sprite.SetBool("attacking", false);
            controller.Sprite.SetBool("corriendo", false);
        }


        // Knockback is added on top of walking or dash x and decays 2 per second while alive. For
        // example, 0.4 reaches zero in 0.2 s, about 10 steps at 0.02 s. A dead body is decayed
        // only by Update.
        if (EstadisticasCombate.empujonEjeX > 0)
        {

            if (EstadisticasBase.vivo)
            {
                EstadisticasCombate.empujonEjeX -= Time.deltaTime * 2;
            }


            if (EstadisticasCombate.empujonEjeX < 0)
            {
                EstadisticasCombate.empujonEjeX = 0;
            }
            else
            {
                controller.MyVector3.x += EstadisticasCombate.empujonEjeX;
            }
        }
        else if (EstadisticasCombate.empujonEjeX < 0)
        {
            if (EstadisticasBase.vivo)
            {
                EstadisticasCombate.empujonEjeX += Time.deltaTime * 2;
            }


            if (EstadisticasCombate.empujonEjeX > 0)
            {
                EstadisticasCombate.empujonEjeX = 0;
            }
            else
            {
                controller.MyVector3.x += EstadisticasCombate.empujonEjeX;
            }

        }

        //la gravedad nunca deja de aplicarse en cada frame, por ende tendremos muchos problemas como ataques desde el aire
        if (controller.MyVector3.y < -0.45f)
        {
            // Caps the fall at 0.45 units per step, however long the character has been airborne.
            controller.MyVector3.y = -0.45f;
        }

        //TODOS LOS  CONTROLLER.MYVECTOR3 SON PARA GESTIONAR EL MOVIMIENTO DEL PJ, porque el characterController tiene un Move()
        controller.MiCharacterController.Move(controller.MyVector3);
   
        // x is input for one step only, so it is cleared after Move. y is kept so jumps and
        // gravity carry over.
        controller.MyVector3.x = 0;


    }

    /// <summary>
    /// Starts every particle system and trail of the attack last recorded in particulasActuales.
    /// Trail entries that are null are skipped.
    /// </summary>
    public void EncenderParticulasDelAtaque()
    {
        AttackParticles particulas = EstadisticasCombate.particulasActuales;

        if (particulas.particula != null)
        {
            for (int i = 0; i < particulas.particula.Length; i++)
            {
                particulas.particula[i].Play();
            }
        }

        if (particulas.estela != null)
        {
            for (int i = 0; i < particulas.estela.Length; i++)
            {
                if (particulas.estela[i] != null)
                {
                    particulas.estela[i].emitting = true;
                }
            }
        }
    }
    /// <summary>
    /// Mirror of EncenderParticulasDelAtaque for the same recorded attack: it stops the systems and
    /// switches the trails off.
    /// </summary>
    public void ApagarParticulasDelAtaque()
    {
        AttackParticles particulas = EstadisticasCombate.particulasActuales;

        if (particulas.particula != null)
        {
            for (int i = 0; i < particulas.particula.Length; i++)
            {
                particulas.particula[i].Stop();
            }
        }
        if (particulas.estela != null)
        {
            for (int i = 0; i < particulas.estela.Length; i++)
            {
                if (particulas.estela[i] != null)
                {
                    particulas.estela[i].emitting = false;
                }

            }
        }
    }
    /// <summary>
    /// Landing is detected from Move's collisions rather than from a trigger. A contact normal with
    /// y above 0.5 is a surface tilted less than 60 degrees.
    /// </summary>
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {

        if (hit.normal.y > 0.5f)
        {
            // A small downward value keeps the controller pressed to the ground so contacts keep
            // being reported while standing.
            controller.MyVector3.y = -0.05f;
            controller.puedoSaltar = true;
            // Landing also restores the one air attack allowed per airborne stretch.
            EstadisticasCombate.yaHeAtacado = false;
            controller.Sprite.SetBool("en el aire", false);
            controller.Sprite.SetBool("salto bool", false);
        }

    }
    /// <summary>
    /// Walking off a "suelo" trigger without jumping still counts as airborne, which enables air
    /// attacks and blocks jumping.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "suelo")
        {
            controller.puedoSaltar = false;
            controller.Sprite.SetBool("en el aire", true);
        }

    }
    public void OnTriggerEnter(Collider other)
    {
        // Touching the map boundary zeroes health; the death itself happens on the next physics
        // step.
        if (other.tag == "fin del mapa")
        {
            EstadisticasBase.VidaActual = 0;
        }
        // Only live players take hits, and only when the short invulnerability after the previous
        // hit has run out.
        if (other.tag == "ataque" && controller.contadorRecibirAtaque <= 0 && EstadisticasBase.vivo)
        {

            float Fuerza;
            float Empujon;
            PlayerScript player;
            if (other.gameObject.GetComponent<Disparo>() == null)
            {
                // A melee hitbox sits two levels below the attacker (hitbox, attack container,
                // player), so its damage and push are read from the attacker's current attack.
                player = other.transform.parent.transform.parent.gameObject.GetComponent<PlayerScript>();
                Fuerza = player.EstadisticasCombate.damageActual;
                Empujon = player.EstadisticasCombate.EmpujonActual;

            }
            else
            {
                // A projectile carries its own damage, push and owner, and is flagged so the
                // Disparo can remove itself.
                player = other.GetComponent<Disparo>().player;
                Fuerza = other.GetComponent<Disparo>().damage;
                Empujon = other.GetComponent<Disparo>().empujon;
                other.GetComponent<Disparo>().destruirBala = true;
            }

            AudioClip clip = player.sonidos.actual;


            // Starts 0.1 s of invulnerability, counted down in Update.
            controller.contadorRecibirAtaque = 0.1f;
            if (EstadisticasCombate.bloqueando == false)
            {
                EstadisticasCombate.DashAtaque = false;

                // Each unblocked hit adds 3 to the victim's meter and 1.8 to the attacker's.
                EstadisticasBase.VidaActual -= Fuerza;
                EstadisticasBase.contadorDefinitiva += 2 * 1.5f;
                player.EstadisticasBase.contadorDefinitiva += 1.8f;

                if (noPuedeDesequilibrarse == false)
                {
                    EstadisticasCombate.movimientoBloqueado = true;
                    EstadisticasBase.contador = EstadisticasCombate.stunTime;
                    controller.Sprite.SetTrigger("recibirGolpe");
                    controller.Sprite.SetBool("stun", true);
                    if (Empujon > 0)
                    {
                        // Push is scaled down by 10, then split: e.g. Empujon 10 becomes 1,
                        // lifting y by 0.25 and setting empujonEjeX to 0.4, away from the
                        // attacker's x.
                        Empujon /= 10;
                        controller.MyVector3.y = Empujon / 4;
                        if (transform.position.x < player.transform.position.x)
                        {
                            EstadisticasCombate.empujonEjeX = -Empujon / 2.5f;
                        }
                        else
                        {
                            EstadisticasCombate.empujonEjeX = Empujon / 2.5f;
                        }
                    }
                }

                // On a lethal hit, time stays at half speed, since no RecuperarVelocidadTiempo
                // call is scheduled in this branch.
                if (EstadisticasBase.VidaActual <= 0)
                {
                    sonidos.emisorSonido2.clip = sonidos.muerte;
                    sonidos.emisorSonido2.Play();
                    Time.timeScale = 0.5f;
                    // Layer 11 is applied to the player, its children and grandchildren; deeper
                    // descendants keep their layers.
                    gameObject.layer = 11;
                    foreach (Transform child in transform)
                    {
                        if (null != child)
                        {
                            child.gameObject.layer = 11;
                            foreach (Transform grandchildTransform in child)
                            {
                                if (null != grandchildTransform)
                                {
                                    grandchildTransform.gameObject.layer = 11;
                                }
                            }
                        }
                    }

                }
                else
                {
                    Time.timeScale = 0.5f;
                    // Invoke counts scaled time, so at timeScale 0.5 the 0.05 s delay lasts 0.1 s
                    // of real time before normal speed returns.
                    Invoke("RecuperarVelocidadTiempo", 0.05f);
                }
            }
            else
            {
                // Damage beyond the remaining shield goes to health, e.g. shield 10 and Fuerza 15
                // leave the shield at -5 and subtract 5 from VidaActual.
                float vieja = EstadisticasCombate.currentEscudo;
                EstadisticasCombate.currentEscudo -= Fuerza;
                vieja -= Fuerza;
                float cambio = vieja * -1;

                if (cambio > 0)
                {
                    EstadisticasBase.VidaActual -= cambio;
                }

                // An emptied shield breaks and cannot block until FixedUpdate has refilled it to
                // full.
                if (EstadisticasCombate.currentEscudo <= 0)
                {
                    EstadisticasCombate.escudoRoto = true;
                    EstadisticasCombate.particulasEscudoRoto.Play();
                    sonidos.emisorSonido2.clip = sonidos.escudoRoto;
                    sonidos.emisorSonido2.Play();
                }



            }
            // The attacker's attack sound plays on the victim's source, with pitch varied between
            // 0.8 and 1.2.
            sonidos.emisorSonido.clip = clip;
            sonidos.emisorSonido.pitch = Random.Range(0.8f, 1.2f);
            sonidos.emisorSonido.Play();

            player.misEventos.ataquesSource.Stop(); //no quiero detener los sonidos del atacante sino los que le afectan si lo detienes siempre, el de sonidos.actual siempre suena el original


            // A melee hitbox is switched off after landing; a projectile stays active until its
            // Disparo handles destruirBala.
            other.gameObject.SetActive(other.GetComponent<Disparo>() != null);

        }
    }


    /// <summary>
    /// Restores normal speed after the brief slow-down on a non-lethal hit.
    /// </summary>
    void RecuperarVelocidadTiempo()
    {
        Time.timeScale = 1f;
    }
    //los mensajes funcionan igual que onupdate, es decir cuando te muevas una vez se llamara 10 veces, solo te da valores booleanos, floats y vector2
    void OnMover(InputValue valorV2)
    {
        // Stick x beyond ±0.3 picks a direction, and the two direction flags are never both true;
        // inside the dead zone both are cleared.
        if (valorV2.Get<Vector2>().x < -0.3f)
        {
            izquierda = true;
            derecha = false;
            return;
        }
        if (valorV2.Get<Vector2>().x > 0.3f)
        {
            derecha = true;
            izquierda = false;
            return;
        }
        if (valorV2.Get<Vector2>().x > -0.3f && valorV2.Get<Vector2>().x < 0.3f)
        {
            derecha = false;
            izquierda = false;
        }
    }
    /// <summary>
    /// Input System jump, buffered exactly like a key press in Update.
    /// </summary>
    void OnSalto()
    {
        botones.UltimoBoton = botones.saltoTecla;
        botones.contadorBoton = 0.2f;
    }
    /// <summary>
    /// Held while the action reports pressed and released otherwise; FixedUpdate combines it with
    /// the keyboard block key.
    /// </summary>
    void OnBloquear(InputValue valorBool)
    {
        if (valorBool.isPressed)
        {
            bloquearApretado = true;
        }
        else 
        {
            bloquearApretado = false;
        }
    }

    /// <summary>
    /// Input System light attack; FixedUpdate chooses the ground chain or the air version from
    /// puedoSaltar.
    /// </summary>
    void OnLigero()
    {
        botones.UltimoBoton = botones.ataqueLigeroBoton;
        botones.contadorBoton = 0.2f;

    }
    /// <summary>
    /// Input System heavy attack, chosen as ground or air the same way.
    /// </summary>
    void OnPesado()
    {
        botones.UltimoBoton = botones.ataquePesadoBoton;
        botones.contadorBoton = 0.2f;
    }
    /// <summary>
    /// Input System ultimate; it only has an effect while the meter is full.
    /// </summary>
    void OnDefinitiva()
    {
        botones.UltimoBoton = botones.DefinitivaBoton;
        botones.contadorBoton = 0.2f;
    }


}
