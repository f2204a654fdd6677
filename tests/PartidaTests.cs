using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PartidaTests
{
    [Fact]
    public void LaPartidaEmpiezaConLosElegidosFrenteAFrente()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross", 1, 2);
        PlayerScript ganzo = manager.Jugador(1), ross = manager.Jugador(2);
        string pantalla = Consola.Pantalla();
        Assert.Contains("J1 Ganzo (-6.00, 0.00) vida 100% energia 0% victorias 0", pantalla);
        Assert.Contains("J2 Ross (6.00, 0.00) vida 100% energia 0% victorias 0", pantalla);
        Assert.Equal(9, ganzo.controller.Ligero1.layer);
        Assert.Equal(10, ross.gameObject.layer);
        Assert.Equal(KeyCode.O, ross.botones.DefinitivaBoton);
        Assert.Equal(1, ross.controller.contenedorAtaques.transform.rotation.y, 0.001f);
        Assert.Equal(0, ganzo.controller.contenedorAtaques.transform.rotation.y, 0.001f);

        pantalla = Consola.Ejecutar("[60]");
        Assert.Contains("se ve: READY", pantalla);
        Assert.Contains("sonidos: ready", pantalla);
        pantalla = Consola.Ejecutar("[40]");
        Assert.Contains("se ve: FIGHT", pantalla);
        Assert.Contains("sonidos: fight", pantalla);
        Assert.False(ganzo.EstadisticasBase.activo);
        Consola.Ejecutar("[50] D");
        Assert.True(ganzo.transform.position.x > -4);
        Assert.True(manager.menuPausa.cosas.CanUseMenu);
    }

    [Fact]
    public void QuienCaeDelMapaPierdeLaRonda()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        Assert.Contains("tiempo 59", Consola.Ejecutar("[60]"));
        Consola.Ejecutar("[120] A");
        string pantalla = Consola.Ejecutar("[70]");
        Assert.Contains("se ve: KO", pantalla);
        Assert.Contains("vida 0%", pantalla);
        Assert.Contains("J2 Ross (6.00, 0.00) vida 100% energia 0% victorias 1", pantalla);
        Assert.Contains("J1 Ganzo (-6.00, 0.00) vida 100% energia 0% victorias 0", Consola.Ejecutar("[200]"));
        Assert.Equal(2, manager.numeroRondaActual);
    }

    [Fact]
    public void LaTormentaQuitaUnCincoPorCientoPorSegundo()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        Consola.Ejecutar("[3200]");
        Assert.Equal(0, manager.tiempos.duracionActual);
        float antes = manager.Jugador(1).EstadisticasBase.VidaActual;
        string pantalla = Consola.Ejecutar("[50]");
        Assert.Equal(antes - 10, manager.Jugador(1).EstadisticasBase.VidaActual, 0.01f);
        Assert.Contains("se ve: tormenta", pantalla);
        Assert.True(manager.Jugador(2).controller.particulasTormenta.activeSelf);
    }

    [Fact]
    public void SiAmbosAcabanIgualNadieGanaLaRonda()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ganzo");
        Consola.Ejecutar("[4300]");
        Assert.Equal(0, manager.Jugadores.player1.numeroVictorias);
        Assert.Equal(0, manager.Jugadores.player2.numeroVictorias);
        Assert.Equal(2, manager.numeroRondaActual);
    }

    [Fact]
    public void LaTerceraVictoriaVuelveAlMenu()
    {
        Ayuda.Partida("Ganzo", "Ross");
        string pantalla = "";
        for (int ronda = 0; ronda < 3; ronda++)
        {
            Consola.Ejecutar("[120] A");
            pantalla = Consola.Ejecutar("[400]");
        }
        Assert.Contains("victorias 3", pantalla);
        Assert.Contains("se ve: VICTORIA, ganador Ross", pantalla);
        Assert.StartsWith("== Menu", Consola.Ejecutar("[200]"));
    }

    [Fact]
    public void ElMenuDePausaParaElTiempoYSeCierraConContinuar()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        Consola.Ejecutar("Escape");
        Assert.Contains("pausa: [Continuar]", Consola.Ejecutar("[100]"));
        Assert.Equal("60", manager.Interfaz.contadorTiempo.text);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("pausa: [Salir]", Consola.Ejecutar("[5] W"));
        Assert.Contains("pausa: [Continuar]", Consola.Ejecutar("[5] DownArrow"));
        Consola.Ejecutar("F");
        Assert.DoesNotContain("pausa", Consola.Ejecutar("[60]"));
        Assert.Equal("59", manager.Interfaz.contadorTiempo.text);

        Consola.Ejecutar("pad.start");
        Assert.Contains("pausa: [Continuar]", Consola.Ejecutar("[10]"));
        Consola.Ejecutar("pad.start");
        Assert.DoesNotContain("pausa", Consola.Ejecutar("[10]"));
        Consola.Ejecutar("pad.start");
        Consola.Ejecutar("[10]");
        Consola.Ejecutar("pad.buttonSouth");
        Assert.DoesNotContain("pausa", Consola.Ejecutar("[10]"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ElMenuDePausaDaLaVueltaYReiniciaElMapa()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross", 2);
        Consola.Ejecutar("pad.start");
        Consola.Ejecutar("[10]");
        Consola.Ejecutar("pad.dpad/up");
        Consola.Ejecutar("[3]");
        Consola.Ejecutar("pad.dpad/up");
        Assert.Contains("pausa: [Reiniciar]", Consola.Ejecutar("[3]"));
        Consola.Ejecutar("pad.buttonEast");
        Assert.DoesNotContain("pausa", Consola.Ejecutar("[10]"));

        Consola.Ejecutar("Escape");
        Consola.Ejecutar("[10]");
        Assert.Contains("pausa: [Reiniciar]", Consola.Ejecutar("[3] S"));
        Assert.StartsWith("== Piramide | tiempo 60", Consola.Ejecutar("[3] F"));
        Assert.False(manager);
        Assert.True(Ayuda.Buscar<GameManager>());
    }

    [Fact]
    public void LaCamaraSigueElCentroDeLosLuchadores()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        Assert.Equal(10, manager.miCamara.GetComponent<Camera>().fieldOfView);
        Assert.Contains("camara (0.00, 2.00, -61.57)", Consola.Pantalla());
        Consola.Ejecutar("[20] D");
        Consola.Ejecutar("[100]");
        Vector3 camara = manager.miCamara.transform.position;
        Assert.Equal((manager.Jugador(1).transform.position.x + 6) / 2, camara.x, 0.01f);
        Assert.Equal(-53, camara.z, 0.01f);

        Assert.Equal(40, Ayuda.Partida("Ganzo", "Ross", 2).miCamara.GetComponent<Camera>().fieldOfView);
    }

    [Fact]
    public void ElZoomDeLaCamaraNoPasaDeSusLimites()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        manager.Jugador(2).transform.position = new Vector3(100, 0, 0);
        Consola.Ejecutar("[40]");
        float z = manager.miCamara.transform.position.z;
        Assert.InRange(z, -300, -290);
    }
}
