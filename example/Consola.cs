// El inicio del juego y la parte del anfitrion: lee lineas de entrada, las pasa al teclado, al mando y a los
// mensajes de PlayerInput, corre los fotogramas y escribe lo que muestra la pantalla.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Consola
{
    /// <summary>
    /// Prints the screen once after start-up. It then runs one command per input line until
    /// ReadLine returns null at end of input, printing the screen text that each command returns.
    /// </summary>
    public static void Main()
    {
        Iniciar();
        Console.Write(Pantalla());
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            Console.Write(Ejecutar(linea));
        }
    }

    /// <summary>
    /// The order matters. Personajes.Crear must run before any scene is built, because the Menu
    /// scene loads the character prefabs through Resources.Load with Personajes.Ruta. Scene 0 is
    /// Menu, as the first one Escenas.Registrar adds. One frame runs before the first screen is
    /// printed.
    /// </summary>
    public static void Iniciar()
    {
        PlayerLoop.Reset();
        Personajes.Crear();
        Escenas.Registrar();
        SceneManager.LoadScene(0);
        PlayerLoop.RunFrame();
    }

    // "[N] item item ... # comentario": teclas (nombres de KeyCode), "1.Salto", "2.Mover(-1,0)", "pad.start"
    public static string Ejecutar(string linea)
    {
        // Everything after the first '#' is dropped. A blank or comment-only line returns an empty
        // string and runs no frame.
        linea = linea.Split('#')[0].Trim();
        if (linea == "") return "";
        var partes = new List<string>(linea.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        int fotogramas = 1;
        // An optional "[N]" prefix sets how many frames to run. For example, "[30] D" holds D for
        // 30 frames. A prefix that is not an integer, such as "[x]", is rejected before any input
        // is touched.
        if (partes[0].StartsWith("["))
        {
            if (!int.TryParse(partes[0].Trim('[', ']'), out fotogramas)) return "no entiendo: " + partes[0] + "\n";
            partes.RemoveAt(0);
        }
        // Every item is checked before anything is applied, so one bad item leaves keys, gamepad
        // and messages unchanged.
        string desconocida = partes.FirstOrDefault(parte => !Entiendo(parte));
        if (desconocida != null) return "no entiendo: " + desconocida + "\n";
        // Each KeyCode is set on every line: the named ones are pressed and all others are
        // released. A key stays held only while each line names it, and a bare "[10]" runs ten
        // frames with every key up.
        foreach (KeyCode tecla in Enum.GetValues(typeof(KeyCode))) Input.SetKey(tecla, partes.Contains(tecla.ToString()));
        foreach (string parte in partes)
        {
            if (parte.StartsWith("pad."))
            {
                // "pad.start" becomes the control path "<Gamepad>/start".
                InputSystem.Press("<Gamepad>/" + parte.Substring(4));
            }
            else if (parte.Length > 2 && parte[1] == '.')
            {
                // "2.Mover(-1,0)" splits into Mover, -1, 0 and a trailing empty piece. Empty
                // pieces are dropped, giving Vector2(-1,0). One number sends a float, and none
                // sends 1f, so "1.Salto" calls OnSalto with 1. The digit before the dot picks the
                // player.
                string[] mensaje = parte.Substring(2).Split('(', ',', ')');
                float[] valores = mensaje.Skip(1).Where(v => v != "").Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                object valor = valores.Length == 2 ? new Vector2(valores[0], valores[1]) : valores.Length == 1 ? valores[0] : 1f;
                Entrada(parte[0] - '0').SendMessage("On" + mensaje[0], new InputValue(valor));
            }
        }
        // Input is applied once, then every requested frame runs with that same key state.
        for (int i = 0; i < fotogramas; i++) PlayerLoop.RunFrame();
        return Pantalla();
    }

    /// <summary>
    /// "pad." items pass without further checks. "N.Name(args)" items pass only for players 1 or 2
    /// with every argument parsing as an invariant-culture float. Anything else must parse as a
    /// KeyCode name, so "1." with nothing after it falls through to that test and fails.
    /// </summary>
    static bool Entiendo(string parte)
    {
        if (parte.StartsWith("pad.")) return true;
        if (parte.Length > 2 && parte[1] == '.')
        {
            return (parte[0] == '1' || parte[0] == '2') && parte.Substring(2).Split('(', ',', ')').Skip(1).All(v => v == "" || float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float _));
        }
        return Enum.TryParse(parte, out KeyCode _);
    }

    /// <summary>
    /// Returns the first object of type T that is found, or null if there is none.
    /// </summary>
    static T Buscar<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectsOfType(typeof(T)).FirstOrDefault() as T;
    }

    /// <summary>
    /// In the menu, messages go to the player's cursor object. Otherwise they go to that player's
    /// spawned character in the GameManager.
    /// </summary>
    static GameObject Entrada(int jugador)
    {
        MainMenu menu = Buscar<MainMenu>();
        if (menu != null) return (jugador == 1 ? menu.jugadores.jugador1 : menu.jugadores.jugador2).cursor.gameObject;
        GameManager manager = Buscar<GameManager>();
        return (jugador == 1 ? manager.Jugadores.player1 : manager.Jugadores.player2).jugador.gameObject;
    }

    /// <summary>
    /// A graphic counts as shown only when it is active in the hierarchy and more than half opaque,
    /// so a fading layer appears once it passes 0.5 alpha.
    /// </summary>
    static bool Visible(Graphic g)
    {
        return g.gameObject.activeInHierarchy && g.canvasRenderer.GetAlpha() > 0.5f;
    }

    /// <summary>
    /// A fill amount of 0.735 gives 73.5, which rounds to "74%".
    /// </summary>
    static string Porcentaje(float valor)
    {
        return Math.Round(valor * 100) + "%";
    }

    /// <summary>
    /// Builds one text snapshot. The header holds the scene name. Then comes either the menu
    /// section or the match section, the latter only once player 1's character exists; otherwise
    /// the header line just ends. Sounds started since the last snapshot follow.
    /// </summary>
    public static string Pantalla()
    {
        var texto = new System.Text.StringBuilder();
        texto.Append("== " + SceneManager.GetActiveScene().name);
        MainMenu menu = Buscar<MainMenu>();
        GameManager manager = Buscar<GameManager>();
        if (menu != null)
        {
            texto.AppendLine(" | " + menu.textoMenuActual.text);
            Banners[] banners = { menu.player1Banner, menu.player2Banner };
            Controles[] cursores = { menu.jugadores.jugador1, menu.jugadores.jugador2 };
            for (int i = 0; i < 2; i++)
            {
                texto.AppendLine("J" + (i + 1) + " cursor " + (Vector2)cursores[i].cursor.transform.localPosition + " | " + banners[i].Banner.sprite
                    + ": " + banners[i].nombre.text + " / " + banners[i].historia.text + " / " + banners[i].ulti.text
                    + " | eleccion: " + PlayerPrefs.GetString("Player" + (i + 1) + "Selection"));
            }
        }
        else if (manager != null && manager.Jugadores.player1.jugador != null)
        {
            texto.AppendLine(" | tiempo " + manager.Interfaz.contadorTiempo.text + " | camara " + manager.miCamara.transform.position + " fov " + manager.miCamara.GetComponent<Camera>().fieldOfView);
            GameManager.JugarorCosas[] jugadores = { manager.Jugadores.player1, manager.Jugadores.player2 };
            GameManager.InterfazJugador[] marcadores = { manager.Interfaz.player1, manager.Interfaz.player2 };
            for (int i = 0; i < 2; i++)
            {
                PlayerScript jugador = jugadores[i].jugador;
                // Wins are the number of the three victory icons that are active.
                int victorias = new[] { marcadores[i].Victoria1, marcadores[i].Victoria2, marcadores[i].Victoria3 }.Count(v => v.gameObject.activeSelf);
                texto.Append("J" + (i + 1) + " " + marcadores[i].Nombre.text + " " + (Vector2)jugador.transform.position
                    + " vida " + Porcentaje(marcadores[i].Vida.fillAmount) + " energia " + Porcentaje(marcadores[i].Energia.fillAmount) + " victorias " + victorias);
                if (jugador.EstadisticasCombate.particulasEscudo.isPlaying)
                {
                    // A shield playing with a white start colour is reported apart from a shield
                    // in any other colour.
                    texto.Append(jugador.EstadisticasCombate.particulasEscudo.startColor.Equals(Color.white) ? " [escudo blanco]" : " [escudo]");
                }
                texto.AppendLine();
            }
            var capas = new List<string>();
            if (Visible(manager.Interfaz.ready)) capas.Add("READY");
            if (Visible(manager.Interfaz.figth)) capas.Add("FIGHT");
            if (Visible(manager.Interfaz.KO)) capas.Add("KO");
            if (Visible(manager.Interfaz.filtroTormenta)) capas.Add("tormenta");
            if (Visible(manager.Interfaz.victoria)) capas.Add("VICTORIA");
            if (Visible(manager.Interfaz.nombreGanador)) capas.Add("ganador " + manager.Interfaz.nombreGanador.text);
            PauseMenu pausa = manager.GetComponent<PauseMenu>();
            if (pausa.menu.gameObject.activeSelf)
            {
                StandardButton[] botones = { pausa.todosLosBotones.Continuar, pausa.todosLosBotones.Reiniciar, pausa.todosLosBotones.Salir };
                string[] nombres = { "Continuar", "Reiniciar", "Salir" };
                // Lists only the pause buttons whose highlight image is visible, for example
                // "pausa: [Reiniciar]".
                capas.Add("pausa: " + string.Join(" ", nombres.Where((n, i) => Visible(botones[i].botonSeleccionado)).Select(n => "[" + n + "]")));
            }
            var efectos = new List<string>();
            foreach (Type tipo in new[] { typeof(Disparo), typeof(destructorParticulas), typeof(rayoYgarak) })
            {
                efectos.AddRange(UnityEngine.Object.FindObjectsOfType(tipo).Select(e => e.name + " " + (Vector2)((Component)e).transform.position));
            }
            if (capas.Count > 0) texto.AppendLine("se ve: " + string.Join(", ", capas));
            if (efectos.Count > 0) texto.AppendLine("efectos: " + string.Join(", ", efectos));
        }
        else
        {
            texto.AppendLine();
        }
        if (AudioSource.started.Count > 0) texto.AppendLine("sonidos: " + string.Join(", ", AudioSource.started.Select(c => c == null ? "?" : c.name)));
        // The started-sound list is cleared after each report, so each sound is listed in exactly
        // one snapshot.
        AudioSource.started.Clear();
        return texto.ToString();
    }
}
