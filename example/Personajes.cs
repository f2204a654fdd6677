// Lo que en Unity son los prefabs de los personajes (Resources/personajes/prefabs personajes), hecho en codigo.
// Sprites y sonidos son marcadores en blanco con el nombre de su uso.
using UnityEngine;

public static class Personajes
{
    /// <summary>
    /// The key prefix is shared with Escenas.Menu's Resources.Load, so the names passed to
    /// Resources.Add here must match the names the menu asks for.
    /// </summary>
    public const string Ruta = "personajes/prefabs personajes/";

    /// <summary>
    /// Must run before the Menu scene is built, because that scene loads these prefabs.
    /// </summary>
    public static void Crear()
    {
        Ganzo();
        Ross();
        Ygarak();
    }

    /// <summary>
    /// The clip carries only its name. Pantalla prints that name when the clip is started.
    /// </summary>
    public static AudioClip Sonido(string nombre)
    {
        return new AudioClip { name = nombre };
    }

    /// <summary>
    /// Creates a child with the given components. SetParent with false plus a localPosition places
    /// it relative to its parent.
    /// </summary>
    static GameObject Hijo(GameObject padre, string nombre, float x, float y, params System.Type[] componentes)
    {
        var hijo = new GameObject(nombre, componentes);
        hijo.transform.SetParent(padre.transform, false);
        hijo.transform.localPosition = new Vector3(x, y, 0);
        return hijo;
    }

    /// <summary>
    /// Hitboxes are triggers with a depth of 2 on z. They start inactive, so none is live when the
    /// prefab is built.
    /// </summary>
    static GameObject Caja(GameObject padre, string nombre, string tag, float x, float y, float ancho, float alto)
    {
        GameObject caja = Hijo(padre, nombre, x, y, typeof(BoxCollider));
        caja.tag = tag;
        caja.GetComponent<BoxCollider>().isTrigger = true;
        caja.GetComponent<BoxCollider>().size = new Vector3(ancho, alto, 2);
        caja.SetActive(false);
        return caja;
    }

    /// <summary>
    /// The effect is a root object, not a child, with a particle system and a destructorParticulas
    /// given its tiempo.
    /// </summary>
    static GameObject Efecto(string nombre, float tiempo)
    {
        var efecto = new GameObject(nombre, typeof(ParticleSystem), typeof(destructorParticulas));
        efecto.GetComponent<destructorParticulas>().tiempo = tiempo;
        return efecto;
    }

    /// <summary>
    /// BasicAttack and HeavyAttack are separate types, so each gets an overload that sets the same
    /// four fields.
    /// </summary>
    static void Ataque(PlayerScript.BasicAttack ataque, float fuerza, float empujon, float avance, float duracion)
    {
        ataque.Fuerza = fuerza;
        ataque.Empujon = empujon;
        ataque.Avance = avance;
        ataque.Duracion = duracion;
    }

    static void Ataque(PlayerScript.HeavyAttack ataque, float fuerza, float empujon, float avance, float duracion)
    {
        ataque.Fuerza = fuerza;
        ataque.Empujon = empujon;
        ataque.Avance = avance;
        ataque.Duracion = duracion;
    }

    /// <summary>
    /// The hierarchy built here is root, then "personaje", then the sprite with the Animator. Later
    /// code reaches the Animator with Find("personaje").GetChild(0), which works because the sprite
    /// is the only child. Shield regeneration is a fifth of the shield, so 30 gives 6.
    /// </summary>
    static PlayerScript Luchador(string nombre, string historia, string definitiva, float salud, float velocidad, float salto, float energia, float escudo, Color color)
    {
        var raiz = new GameObject(nombre, typeof(CharacterController), typeof(AudioSource), typeof(PlayerScript));
        PlayerScript jugador = raiz.GetComponent<PlayerScript>();
        jugador.historiaDelPersonaje.nombre = nombre;
        jugador.historiaDelPersonaje.historia = historia;
        jugador.historiaDelPersonaje.DescripcionDefinitiva = definitiva;
        jugador.EstadisticasBase.PuntosDeSalud = salud;
        jugador.EstadisticasBase.VelocidadMovimiento = velocidad;
        jugador.EstadisticasBase.fuerzaSalto = salto;
        jugador.EstadisticasBase.energiaDefinitiva = energia;
        jugador.EstadisticasCombate.vidaEscudo = escudo;
        jugador.EstadisticasCombate.regeneracionEscudo = escudo / 5;
        jugador.EstadisticasCombate.colorEscudo = color;

        jugador.sonidos.escudoRoto = Sonido("escudo roto");
        jugador.sonidos.escudoRecargado = Sonido("escudo recargado");
        jugador.sonidos.golpeLigero = Sonido("golpe ligero");
        jugador.sonidos.golpePesado = Sonido("golpe pesado");
        jugador.sonidos.Definitiva = Sonido("golpe definitiva");
        jugador.sonidos.DefinitivaCargada = Sonido("definitiva cargada " + nombre);
        jugador.sonidos.muerte = Sonido("muerte " + nombre);

        GameObject sprite = Hijo(Hijo(raiz, "personaje", 0, 0), "sprite " + nombre, 0, 0, typeof(Animator), typeof(EventosAnimacion));
        EventosAnimacion eventos = sprite.GetComponent<EventosAnimacion>();
        // The sprite gets two separate AudioSources, one for steps and one for attack sounds.
        eventos.pasosSource = sprite.AddComponent<AudioSource>();
        eventos.ataquesSource = sprite.AddComponent<AudioSource>();
        eventos.pasos = new[] { Sonido("paso"), Sonido("paso") };
        eventos.ataques.ataque1 = Sonido("ataque ligero 1 " + nombre);
        eventos.ataques.ataque2 = Sonido("ataque ligero 2 " + nombre);
        eventos.ataques.ataque3 = Sonido("ataque ligero 3 " + nombre);
        eventos.ataques.ataqueAereo = Sonido("ataque aereo " + nombre);
        eventos.ataques.ataquePesado = Sonido("ataque pesado " + nombre);
        eventos.ataques.ataquePesadoAereo = Sonido("ataque pesado aereo " + nombre);
        eventos.ataques.definitiva = Sonido("definitiva " + nombre);

        // The heavy attack's spark particle and trail sit at (1,1) on the sprite.
        jugador.EstadisticasCombate.GolpePesado.ParticulasYEfectos.particula = new[] { Hijo(sprite, "chispas", 1, 1, typeof(ParticleSystem)).GetComponent<ParticleSystem>() };
        jugador.EstadisticasCombate.GolpePesado.ParticulasYEfectos.estela = new[] { Hijo(sprite, "estela", 1, 1, typeof(TrailRenderer)).GetComponent<TrailRenderer>() };

        Animator animator = sprite.GetComponent<Animator>();
        // The two arrays pair up by index: each ground attack clip gets ActivoAvance at 0, its own
        // hitbox event at 0.06 and DesactivoAvance at 0.16. Both arrays must keep the same length
        // and order.
        string[] ligeros = { "ataqueLigero1", "ataqueLigero2", "ataqueLigero3", "ataquePesado" };
        string[] hitboxes = { "ActivoHitboxLigero1", "ActivoHitboxLigero2", "ActivoHitboxLigero3", "ActivoHitboxPesado" };
        for (int i = 0; i < ligeros.Length; i++)
        {
            animator.AddEvent(ligeros[i], 0, "ActivoAvance");
            animator.AddEvent(ligeros[i], 0.06f, hitboxes[i]);
            animator.AddEvent(ligeros[i], 0.16f, "DesactivoAvance");
        }
        animator.AddEvent("ataqueLigeroAereo", 0.06f, "ActivoHitboxLigeroAereo");
        animator.AddEvent("ataquePesadoAereo", 0.1f, "ActivoHitboxPesadoAereo");
        animator.AddEvent("corriendo", 0.1f, "SonidoPaso");

        // All seven attack hitboxes hang under "Contenedor Ataques". Ross and Ygarak later look up
        // this container by that exact name.
        GameObject contenedor = Hijo(raiz, "Contenedor Ataques", 0, 0, typeof(AudioSource));
        Caja(contenedor, "ataque ligero1", "ataque", 0.9f, 1, 1.2f, 0.8f);
        Caja(contenedor, "ataque ligero2", "ataque", 0.9f, 1, 1.2f, 0.8f);
        Caja(contenedor, "ataque ligero3", "ataque", 1, 1, 1.4f, 1);
        Caja(contenedor, "ataque pesado", "ataque", 1.1f, 1, 1.6f, 1);
        Caja(contenedor, "ataque definitiva", "ataque", 1.2f, 1, 2.4f, 1.6f);
        Caja(contenedor, "ataque ligero aereo", "ataque", 0.7f, 0.5f, 1.4f, 1.2f);
        Caja(contenedor, "ataque pesado aereo", "ataque", 0.7f, 0.3f, 1.6f, 1.4f);

        // The storm particles start inactive.
        Hijo(raiz, "particulas tormenta", 0, 1, typeof(ParticleSystem)).SetActive(false);
        // The shield object at height 1 holds three particle children.
        GameObject escudoObjeto = Hijo(raiz, "escudo", 0, 1);
        Hijo(escudoObjeto, "circulo", 0, 0, typeof(ParticleSystem));
        Hijo(escudoObjeto, "circulo trozos", 0, 0, typeof(ParticleSystem));
        Hijo(escudoObjeto, "circulo cargado", 0, 0, typeof(ParticleSystem));

        // The prefab is stored under Ruta plus the character's name, for example
        // "personajes/prefabs personajes/Ganzo".
        Resources.Add(Ruta + nombre, raiz);
        return jugador;
    }

    static void Ganzo()
    {
        // The arguments run health 200, speed 1.8, jump 0.45, ultimate energy 15 and shield 30,
        // giving a shield regeneration of 6.
        PlayerScript ganzo = Luchador("Ganzo", "Un herrero que aprendio a pelear con el martillo de su padre.", "Un golpe de martillo que lanza lejos al rival.", 200, 1.8f, 0.45f, 15, 30, new Color(1, 0.5f, 0));
        PlayerScript.MyCombatStats combate = ganzo.EstadisticasCombate;
        // Each call sets strength, knockback, forward step and duration in that order. The aerial
        // heavy attack's negative step of -0.1 is passed through as is.
        Ataque(combate.GolpeLigero.Ataque1, 6, 2, 0.05f, 0.2f);
        Ataque(combate.GolpeLigero.Ataque2, 7, 2, 0.05f, 0.2f);
        Ataque(combate.GolpeLigero.Ataque3, 10, 6, 0.08f, 0.3f);
        Ataque(combate.GolpesAereos.golpeLigeroAereo, 7, 3, 0.1f, 0.3f);
        Ataque(combate.GolpePesado, 18, 12, 0.08f, 0.5f);
        Ataque(combate.GolpesAereos.golpePesadoAereo, 14, 8, -0.1f, 0.4f);
        // golpeDefinitiva is set field by field, since neither Ataque overload takes its type.
        combate.golpeDefinitiva.Fuerza = 45;
        combate.golpeDefinitiva.Empujon = 16;
        combate.golpeDefinitiva.Avance = 0.1f;
        combate.golpeDefinitiva.Duracion = 0.6f;

        Animator animator = ganzo.transform.Find("personaje").GetChild(0).GetComponent<Animator>();
        animator.AddEvent("Definitiva", 0, "ActivoAvance");
        animator.AddEvent("Definitiva", 0.15f, "ActivoHitboxAtaqueDefinitiva");
        animator.AddEvent("Definitiva", 0.3f, "DesactivoAvance");

        // Dust with a lifetime of 0.4 is emitted from a "pies" point when the salto clip starts.
        EventosParticulas polvo = animator.gameObject.AddComponent<EventosParticulas>();
        polvo.Particulas1 = Efecto("polvo", 0.4f);
        polvo.PuntoSalida1 = Hijo(animator.gameObject, "pies", 0, 0);
        animator.AddEvent("salto", 0, "EmitirParticulas1");

        ganzo.gameObject.AddComponent<Definitiva_Ganzo>();
    }

    static void Ross()
    {
        // Health 170, speed 2.4, jump 0.55, energy 18 and shield 25 give a regeneration of 5.
        PlayerScript ross = Luchador("Ross", "Una bailarina de las calles que convierte cada giro en un golpe.", "Gira sin parar golpeando a todo lo que toca.", 170, 2.4f, 0.55f, 18, 25, new Color(0.6f, 0, 1));
        PlayerScript.MyCombatStats combate = ross.EstadisticasCombate;
        Ataque(combate.GolpeLigero.Ataque1, 5, 1, 0.06f, 0.15f);
        Ataque(combate.GolpeLigero.Ataque2, 5, 1, 0.06f, 0.15f);
        Ataque(combate.GolpeLigero.Ataque3, 9, 5, 0.1f, 0.25f);
        Ataque(combate.GolpesAereos.golpeLigeroAereo, 6, 2, 0.12f, 0.25f);
        Ataque(combate.GolpePesado, 14, 10, 0.12f, 0.4f);
        Ataque(combate.GolpesAereos.golpePesadoAereo, 12, 6, -0.15f, 0.35f);

        // The spinning ultimate deals 4 damage. Its 3x2 hitbox is made through Caja under the
        // attack container, so it starts inactive, and its particles are switched off too.
        definitivaRoss giro = ross.gameObject.AddComponent<definitivaRoss>();
        giro.danio = 4;
        giro.hitboxUlti = Caja(ross.transform.Find("Contenedor Ataques").gameObject, "hitboxUlti", "ataque", 0, 1, 3, 2);
        giro.particulas = Hijo(ross.gameObject, "particulas", 0, 1, typeof(ParticleSystem));
        giro.particulas.SetActive(false);
        ross.transform.Find("personaje").GetChild(0).GetComponent<Animator>().AddEvent("definitiva", 0, "sonidoDefinitiva");
    }

    static void Ygarak()
    {
        // Health 150, speed 1.6, jump 0.4, energy 20 and shield 20 give a regeneration of 4.
        PlayerScript ygarak = Luchador("Ygarak", "Un hechicero de las tormentas desterrado de su tribu.", "Llama a la tormenta: rayos, mas fuerza y velocidad, y la tormenta le cura.", 150, 1.6f, 0.4f, 20, 20, new Color(0, 0.6f, 1));
        PlayerScript.MyCombatStats combate = ygarak.EstadisticasCombate;
        Ataque(combate.GolpeLigero.Ataque1, 5, 1, 0.04f, 0.2f);
        Ataque(combate.GolpeLigero.Ataque2, 6, 1, 0.04f, 0.2f);
        Ataque(combate.GolpeLigero.Ataque3, 8, 4, 0.06f, 0.3f);
        Ataque(combate.GolpesAereos.golpeLigeroAereo, 6, 2, 0.1f, 0.3f);
        Ataque(combate.GolpePesado, 12, 8, 0, 0.5f);
        Ataque(combate.GolpesAereos.golpePesadoAereo, 10, 6, 0.1f, 0.4f);

        // The projectile template is a root object with a trigger tagged "ataque". It has speed
        // 1.5, lifetime 1.5 and an explosion effect lasting 0.5.
        var bola = new GameObject("bola de rayo", typeof(BoxCollider), typeof(Disparo));
        bola.tag = "ataque";
        bola.GetComponent<BoxCollider>().isTrigger = true;
        bola.GetComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 2);
        bola.GetComponent<Disparo>().velocidad = 1.5f;
        bola.GetComponent<Disparo>().tiempoDeVida = 1.5f;
        bola.GetComponent<Disparo>().explosion = Efecto("explosion", 0.5f);
        // The heavy attack is marked as a shot. It fires the template from a point in the attack
        // container at (1.3,1).
        combate.GolpePesado.Disparo.EsUnDisparo = true;
        combate.GolpePesado.Disparo.proyectil = bola;
        combate.GolpePesado.Disparo.salidaProyectil = Hijo(ygarak.transform.Find("Contenedor Ataques").gameObject, "salida disparo", 1.3f, 1);

        // The two rays live on a separate root object at (-3,4) and (3,4), not under the
        // character.
        var rayosYgarak = new GameObject("rayosYgarak", typeof(rayoYgarak));
        rayosYgarak.GetComponent<rayoYgarak>().rayo1 = Hijo(rayosYgarak, "rayo1", -3, 4);
        rayosYgarak.GetComponent<rayoYgarak>().rayo2 = Hijo(rayosYgarak, "rayo2", 3, 4);
        YgarakDefinitiva tormenta = ygarak.gameObject.AddComponent<YgarakDefinitiva>();
        tormenta.rayosYgarak = rayosYgarak;
        tormenta.rayos = Hijo(ygarak.gameObject, "rayos", 0, 1, typeof(ParticleSystem));
        tormenta.rayos.SetActive(false);
        Animator animator = ygarak.transform.Find("personaje").GetChild(0).GetComponent<Animator>();
        animator.AddEvent("definitiva", 0, "sonidoDefinitiva");
        // The definitiva clip plays its sound at 0 and calls definitivaActivacion at 0.3.
        animator.AddEvent("definitiva", 0.3f, "definitivaActivacion");
    }
}
