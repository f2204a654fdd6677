using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Arranca el juego como lo hace el ejemplo y lleva las partidas hasta el momento que cada prueba necesita.
public static class Ayuda
{
    public static T Buscar<T>() where T : Object
    {
        return Object.FindObjectsOfType(typeof(T)).FirstOrDefault() as T;
    }

    public static void Fotogramas(int n)
    {
        for (int i = 0; i < n; i++) PlayerLoop.RunFrame();
    }

    // como la deja el menu: los dos personajes elegidos y el mapa cargado; luego espera a que acabe la presentacion
    public static GameManager Partida(string jugador1, string jugador2, int mapa = 1, int fotogramas = 140)
    {
        Consola.Iniciar();
        PlayerPrefs.SetString("Player1Selection", jugador1);
        PlayerPrefs.SetString("Player2Selection", jugador2);
        SceneManager.LoadScene(mapa);
        Fotogramas(fotogramas);
        return Buscar<GameManager>();
    }

    public static PlayerScript Jugador(this GameManager manager, int numero)
    {
        return numero == 1 ? manager.Jugadores.player1.jugador : manager.Jugadores.player2.jugador;
    }
}
