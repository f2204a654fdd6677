// Lo que en Unity son las escenas del juego (0 Menu, 1 Desierto, 2 Piramide) y los ajustes de capas, hecho en codigo.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Escenas
{
    /// <summary>
    /// Map i is registered as scene i + 1, which is the value the map buttons in Menu store in
    /// escenaPrefab.
    /// </summary>
    static readonly string[] Mapas = { "Desierto", "Piramide" };

    public static void Registrar()
    {
        // Turns off collisions for the layer pairs 9–9, 10–10, 11–9, 11–10 and 11–11. All other
        // layer pairs still collide.
        Physics.IgnoreLayerCollision(9, 9);
        Physics.IgnoreLayerCollision(10, 10);
        Physics.IgnoreLayerCollision(11, 9);
        Physics.IgnoreLayerCollision(11, 10);
        Physics.IgnoreLayerCollision(11, 11);
        // Scenes get indices in the order they are added: Menu is 0, Desierto is 1 and Piramide is
        // 2. Desierto builds a 2D-camera map, and Piramide adds the moving pyramid.
        SceneManager.AddScene("Menu", Menu);
        SceneManager.AddScene(Mapas[0], () => Mapa(true));
        SceneManager.AddScene(Mapas[1], () => Mapa(false));
    }

    /// <summary>
    /// Creates a UI object holding a RectTransform and a T. With a null parent it stays at the
    /// root. SetParent with false keeps local values, and localPosition is set afterwards, so x and
    /// y are measured from the parent's origin. Children of the canvas at (960,540) are therefore
    /// placed from its centre.
    /// </summary>
    static T Ui<T>(Component padre, string nombre, float x, float y, float ancho, float alto) where T : Component
    {
        var objeto = new GameObject(nombre, typeof(RectTransform), typeof(T));
        if (padre != null) objeto.transform.SetParent(padre.transform, false);
        objeto.transform.localPosition = new Vector3(x, y, 0);
        ((RectTransform)objeto.transform).sizeDelta = new Vector2(ancho, alto);
        return objeto.GetComponent<T>();
    }

    static Text Texto(Component padre, string nombre, string texto, float x, float y)
    {
        // Every text gets a 400x60 box.
        Text t = Ui<Text>(padre, nombre, x, y, 400, 60);
        t.text = texto;
        return t;
    }

    /// <summary>
    /// Builds a 500x400 banner image at y -250. Name, story and ultimate texts sit inside it at y
    /// 150, 0 and -150.
    /// </summary>
    static Banners Banner(Component padre, string nombre, float x)
    {
        var banner = new Banners();
        banner.Banner = Ui<Image>(padre, nombre, x, -250, 500, 400);
        banner.nombre = Texto(banner.Banner, "nombre", "", 0, 150);
        banner.historia = Texto(banner.Banner, "historia", "", 0, 0);
        banner.ulti = Texto(banner.Banner, "ulti", "", 0, -150);
        return banner;
    }

    /// <summary>
    /// Stores the five key bindings with a 40x40 cursor image at y -100 and adds cursorMenu to that
    /// image.
    /// </summary>
    static Controles Cursor(Component canvas, string nombre, float x, KeyCode arriba, KeyCode abajo, KeyCode derecha, KeyCode izquierda, KeyCode seleccionar)
    {
        var controles = new Controles { arriba = arriba, abajo = abajo, derecha = derecha, izquierda = izquierda, seleccionar = seleccionar };
        controles.cursor = Ui<Image>(canvas, nombre, x, -100, 40, 40);
        controles.cursor.gameObject.AddComponent<cursorMenu>();
        return controles;
    }

    /// <summary>
    /// Builds the whole menu scene. It reads character prefabs from Resources, so Personajes.Crear
    /// must already have run. The map panel starts inactive, so character selection is what shows
    /// first.
    /// </summary>
    static void Menu()
    {
        RectTransform canvas = Ui<RectTransform>(null, "Canvas", 960, 540, 1920, 1080);
        MainMenu menu = new GameObject("MainMenu", typeof(MainMenu)).GetComponent<MainMenu>();
        menu.textoMenuActual = Texto(canvas, "titulo", "SELECCION PERSONAJE", 0, 480);
        menu.personajes = Ui<Image>(canvas, "personajes", 0, 0, 1920, 1080);
        menu.mapas = Ui<Image>(canvas, "mapas", 0, 0, 1920, 1080);
        string[] nombres = { "Ganzo", "Ross", "Ygarak" };
        for (int i = 0; i < nombres.Length; i++)
        {
            // Character buttons sit at x = -300 + 300*i, which is -300, 0 and 300. The
            // random-character button follows at 600.
            characterMenuSelection boton = Ui<Image>(menu.personajes, nombres[i], -300 + 300 * i, 200, 200, 200).gameObject.AddComponent<characterMenuSelection>();
            boton.personaje.playerPrefab = (GameObject)Resources.Load(Personajes.Ruta + nombres[i], typeof(GameObject));
            // The banner sprite's name is what Pantalla prints for the banner image.
            boton.personaje.BannerPlayer = new Sprite { name = "banner " + nombres[i] };
        }
        for (int i = 0; i < Mapas.Length; i++)
        {
            // Map buttons sit at -300 and 0, with the random-map button at 300.
            Ui<Image>(menu.mapas, Mapas[i], -300 + 300 * i, 200, 200, 200).gameObject.AddComponent<mapMenuSelection>().mapa.escenaPrefab = i + 1;
        }
        menu.jugadores.botones.personajeAleatorio = Ui<Image>(menu.personajes, "personaje aleatorio", 600, 200, 200, 200);
        menu.jugadores.botones.mapaAleatorio = Ui<Image>(menu.mapas, "mapa aleatorio", 300, 200, 200, 200);
        menu.jugadores.botones.Atras = Ui<Image>(canvas, "atras", -800, 450, 150, 80);
        menu.mapas.gameObject.SetActive(false);

        menu.jugadores.jugador1 = Cursor(canvas, "cursor 1", -300, KeyCode.W, KeyCode.S, KeyCode.D, KeyCode.A, KeyCode.F);
        menu.jugadores.jugador2 = Cursor(canvas, "cursor 2", 300, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.K);
        menu.jugadores.cursorVel = 1000;
        menu.limit.CanvasBar = canvas;
        // Each limit bar is a 40x40 child of its cursor, so it moves with that cursor.
        menu.limit.player1Bar = Ui<RectTransform>(menu.jugadores.jugador1.cursor, "barra", 0, 0, 40, 40);
        menu.limit.player2Bar = Ui<RectTransform>(menu.jugadores.jugador2.cursor, "barra", 0, 0, 40, 40);
        menu.player1Banner = Banner(canvas, "banner 1", -600);
        menu.player2Banner = Banner(canvas, "banner 2", 600);
        menu.RandomBannerSprite = new Sprite { name = "banner aleatorio" };
        menu.DefaultBannerSprite = new Sprite { name = "banner vacio" };
        // The curtain covers the full canvas and has an Animator added to it.
        menu.cortina = Ui<Image>(canvas, "cortina", 0, 0, 1920, 1080);
        menu.cortina.gameObject.AddComponent<Animator>();
    }

    /// <summary>
    /// A scoreboard has a name at y 500, a 600-wide life bar and a 400-wide energy bar. Its three
    /// victory icons sit at x-40, x and x+40, which Pantalla counts by active state.
    /// </summary>
    static GameManager.InterfazJugador Marcador(Component hud, string nombre, float x)
    {
        var marcador = new GameManager.InterfazJugador();
        marcador.Nombre = Texto(hud, "nombre " + nombre, "", x, 500);
        marcador.Vida = Ui<Image>(hud, "vida " + nombre, x, 450, 600, 30);
        marcador.Energia = Ui<Image>(hud, "energia " + nombre, x, 410, 400, 15);
        marcador.Victoria1 = Ui<Image>(hud, "victoria1 " + nombre, x - 40, 370, 30, 30);
        marcador.Victoria2 = Ui<Image>(hud, "victoria2 " + nombre, x, 370, 30, 30);
        marcador.Victoria3 = Ui<Image>(hud, "victoria3 " + nombre, x + 40, 370, 30, 30);
        return marcador;
    }

    /// <summary>
    /// Creates a root box collider with a depth of 10 on z and a given tag. The trigger flag
    /// decides whether it blocks or only detects.
    /// </summary>
    static GameObject Caja(string nombre, string tag, float x, float y, float ancho, float alto, bool trigger)
    {
        var caja = new GameObject(nombre, typeof(BoxCollider));
        caja.tag = tag;
        caja.transform.position = new Vector3(x, y, 0);
        caja.GetComponent<BoxCollider>().size = new Vector3(ancho, alto, 10);
        caja.GetComponent<BoxCollider>().isTrigger = trigger;
        return caja;
    }

    /// <summary>
    /// The spawn point sits at height 0 at the given x. The seven keys are stored for the
    /// GameManager.
    /// </summary>
    static GameManager.JugarorCosas Jugador(string nombre, float x, KeyCode izquierda, KeyCode derecha, KeyCode salto, KeyCode ligero, KeyCode pesado, KeyCode bloquear, KeyCode definitiva)
    {
        var jugador = new GameManager.JugarorCosas { izquierda = izquierda, derecha = derecha, salto = salto, ataqueLigero = ligero, ataquePesado = pesado, bloquear = bloquear, definitiva = definitiva };
        jugador.Spawn = new GameObject(nombre);
        jugador.Spawn.transform.position = new Vector3(x, 0, 0);
        return jugador;
    }

    /// <summary>
    /// The highlight is a 320x70 child, slightly larger than the 300x60 button. Pantalla reads its
    /// visibility to tell which pause button is selected.
    /// </summary>
    static StandardButton Boton(Image menu, string nombre, float y)
    {
        var boton = new StandardButton();
        boton.boton = Ui<Image>(menu, nombre, 0, y, 300, 60);
        boton.botonSeleccionado = Ui<Image>(boton.boton, nombre + " seleccionado", 0, 0, 320, 70);
        return boton;
    }

    static void Mapa(bool mapa2d)
    {
        // The camera starts at (0,2,-50), and its mapa2d flag follows the map.
        var camara = new GameObject("Main Camera", typeof(Camera), typeof(camara));
        camara.transform.position = new Vector3(0, 2, -50);
        camara.GetComponent<camara>().mapa2d = mapa2d;

        // GameManager, PauseMenu and AudioSource share one object, which is why Pantalla reaches
        // the pause menu through manager.GetComponent.
        var objeto = new GameObject("Game Manager", typeof(GameManager), typeof(PauseMenu), typeof(AudioSource));
        GameManager manager = objeto.GetComponent<GameManager>();
        // Player 1 moves with A/D and uses W jump, F light, G heavy, S block and R ultimate.
        // Player 2 moves with the arrows and uses Up jump, K light, L heavy, Down block and O
        // ultimate.
        manager.Jugadores.player1 = Jugador("spawn 1", -6, KeyCode.A, KeyCode.D, KeyCode.W, KeyCode.F, KeyCode.G, KeyCode.S, KeyCode.R);
        manager.Jugadores.player2 = Jugador("spawn 2", 6, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.K, KeyCode.L, KeyCode.DownArrow, KeyCode.O);
        manager.sonido.ready = Personajes.Sonido("ready");
        manager.sonido.fight = Personajes.Sonido("fight");
        manager.sonido.ko = Personajes.Sonido("ko");
        manager.sonido.final = Personajes.Sonido("final");

        // The solid floor is centred at y -1 and 2 high, so its top is at y 0. A thin trigger
        // tagged "suelo" lies on that top. A 300-wide trigger tagged "fin del mapa" sits at y -20.
        Caja("suelo", "Untagged", 0, -1, 40, 2, false);
        Caja("superficie", "suelo", 0, 0, 40, 0.2f, true);
        Caja("fin del mapa", "fin del mapa", 0, -20, 300, 4, true);
        if (!mapa2d)
        {
            // Only the non-2D map gets a piramide, with velocidad 20.
            new GameObject("piramide", typeof(piramide)).GetComponent<piramide>().velocidad = 20;
        }

        RectTransform hud = Ui<RectTransform>(null, "HUD", 960, 540, 1920, 1080);
        manager.Interfaz.player1 = Marcador(hud, "1", -600);
        manager.Interfaz.player2 = Marcador(hud, "2", 600);
        manager.Interfaz.contadorTiempo = Texto(hud, "tiempo", "", 0, 480);
        manager.Interfaz.filtroTormenta = Ui<Image>(hud, "filtro tormenta", 0, 0, 1920, 1080);
        manager.Interfaz.ready = Ui<Image>(hud, "ready", 0, 0, 800, 300);
        manager.Interfaz.figth = Ui<Image>(hud, "fight", 0, 0, 800, 300);
        manager.Interfaz.KO = Ui<Image>(hud, "KO", 0, 0, 800, 300);
        manager.Interfaz.victoria = Ui<Image>(hud, "victoria", 0, 100, 800, 300);
        manager.Interfaz.nombreGanador = Texto(hud, "ganador", "", 0, -100);
        manager.Interfaz.fade = Ui<Image>(hud, "fade", 0, 0, 1920, 1080);

        PauseMenu pausa = objeto.GetComponent<PauseMenu>();
        // The pause menu's three buttons are stacked at y 100, 0 and -100.
        pausa.menu = Ui<Image>(hud, "menu pausa", 0, 0, 600, 500);
        pausa.todosLosBotones.Continuar = Boton(pausa.menu, "Continuar", 100);
        pausa.todosLosBotones.Reiniciar = Boton(pausa.menu, "Reiniciar", 0);
        pausa.todosLosBotones.Salir = Boton(pausa.menu, "Salir", -100);
    }
}
