using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static string ElegirPersonajes()
    {
        Consola.Iniciar();
        Consola.Ejecutar("[30]");
        Consola.Ejecutar("[15] W UpArrow");
        Consola.Ejecutar("F");
        Consola.Ejecutar("[10] 2.MoverMenu(-1,0)");
        Consola.Ejecutar("2.MoverMenu(0,0)");
        Consola.Ejecutar("2.Seleccionar");
        return Consola.Ejecutar("[100]");
    }

    [Fact]
    public void AmbosEligenPersonajeYAparecenLosMapas()
    {
        Consola.Iniciar();
        Consola.Ejecutar("[30]");
        Assert.Contains("banner Ganzo: Ganzo / Un herrero", Consola.Ejecutar("[15] W UpArrow"));
        string pantalla = ElegirPersonajes();

        Assert.Equal("Ganzo", PlayerPrefs.GetString("Player1Selection"));
        Assert.Equal("Ross", PlayerPrefs.GetString("Player2Selection"));
        Assert.Contains("SELECCION MAPA", pantalla);
        Assert.Empty(Object.FindObjectsOfType(typeof(characterMenuSelection)));
        Assert.Equal(new[] { "Desierto", "Piramide" }, Object.FindObjectsOfType(typeof(mapMenuSelection)).Select(m => m.name));
    }

    [Fact]
    public void ElegirUnMapaCargaSuEscena()
    {
        ElegirPersonajes();
        Consola.Ejecutar("2.Seleccionar");
        Assert.StartsWith("== Piramide", Consola.Ejecutar("[40]"));
    }

    [Fact]
    public void ElBotonAtrasVuelveAEmpezarElMenu()
    {
        Consola.Iniciar();
        Consola.Ejecutar("[30]");
        MainMenu menu = Ayuda.Buscar<MainMenu>();
        Consola.Ejecutar("[26] A");
        Consola.Ejecutar("[28] W");
        Consola.Ejecutar("F");
        Consola.Ejecutar("[40]");

        Assert.False(menu);
        Assert.True(Ayuda.Buscar<MainMenu>());
    }

    [Fact]
    public void ElCursorSeParaEnElBordeDelCanvas()
    {
        Consola.Iniciar();
        Consola.Ejecutar("[80] A");
        Consola.Ejecutar("[80] W");
        Vector3 posicion = Ayuda.Buscar<MainMenu>().jugadores.jugador1.cursor.transform.localPosition;

        Assert.Equal(-940, posicion.x, 0.01f);
        Assert.Equal(520, posicion.y, 0.01f);
    }

    [Fact]
    public void ElBotonAleatorioEligeUnoDeLosPersonajes()
    {
        Consola.Iniciar();
        Consola.Ejecutar("[30]");
        Consola.Ejecutar("[14] RightArrow");
        Consola.Ejecutar("[15] UpArrow");
        string pantalla = Consola.Ejecutar("K");

        Assert.Contains("J2 cursor (580.00, 200.00) | banner aleatorio: ? / ? /  | eleccion: ", pantalla);
        Assert.Contains(PlayerPrefs.GetString("Player2Selection"), new[] { "Ganzo", "Ross", "Ygarak" });
    }

    [Fact]
    public void SinNadaDebajoElBannerEsElDeSiempre()
    {
        Consola.Iniciar();
        Consola.Ejecutar("[30]");
        Consola.Ejecutar("[15] W");
        Assert.Contains("J1 cursor (-300.00, 100.00) | banner vacio:  /  / ", Consola.Ejecutar("[5] S"));
    }
}
