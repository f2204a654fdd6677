using UnityEngine;
using Xunit;

public class PeleaTests
{
    // Ganzo camina hasta tener a Ross al alcance de sus golpes
    static GameManager Cerca(string jugador2 = "Ross")
    {
        GameManager manager = Ayuda.Partida("Ganzo", jugador2);
        Consola.Ejecutar("[57] 1.Mover(1,0)");
        Consola.Ejecutar("[2] 1.Mover(0,0)");
        return manager;
    }

    [Fact]
    public void UnGolpeQuitaVidaEmpujaAturdeYCargaLaEnergia()
    {
        GameManager manager = Cerca();
        PlayerScript ross = manager.Jugador(2);
        Consola.Ejecutar("1.Ligero");
        string pantalla = Consola.Ejecutar("[5]");

        Assert.Equal(170 - 6, ross.EstadisticasBase.VidaActual);
        Assert.True(ross.EstadisticasCombate.movimientoBloqueado);
        Assert.True(ross.controller.Sprite.GetBool("stun"));
        Assert.True(ross.EstadisticasCombate.empujonEjeX > 0);
        Assert.Contains("vida 100% energia 12%", pantalla);
        Assert.Contains("vida 96% energia 17%", pantalla);
        Assert.Contains("golpe ligero", pantalla);
    }

    [Fact]
    public void ElComboVa123YVuelveAl1SiTardas()
    {
        GameManager manager = Cerca();
        PlayerScript.MyBasicAttackStats ligero = manager.Jugador(1).EstadisticasCombate.GolpeLigero;
        Consola.Ejecutar("F");
        Consola.Ejecutar("[12]");
        Assert.Equal(2, ligero.contadorAtaqueLigero);
        Consola.Ejecutar("F");
        Consola.Ejecutar("[12]");
        Assert.Equal(3, ligero.contadorAtaqueLigero);
        Consola.Ejecutar("F");
        Assert.Contains("sonidos: ataque ligero 3 Ganzo", Consola.Ejecutar("[12]"));
        Assert.Equal(1, ligero.contadorAtaqueLigero);
        Consola.Ejecutar("[30]");
        Consola.Ejecutar("F");
        Consola.Ejecutar("[6]");
        Assert.Equal(2, ligero.contadorAtaqueLigero);
        Consola.Ejecutar("[40]");
        Assert.Equal(1, ligero.contadorAtaqueLigero);
    }

    [Fact]
    public void SaltaAtacaEnElAireYAterriza()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        PlayerScript ganzo = manager.Jugador(1);
        Consola.Ejecutar("1.Salto");
        Consola.Ejecutar("[5]");
        Assert.False(ganzo.controller.puedoSaltar);
        Assert.True(ganzo.transform.position.y > 1);
        Assert.Contains("sonidos: ataque aereo Ganzo", Consola.Ejecutar("F") + Consola.Ejecutar("[5]"));
        Consola.Ejecutar("[40]");
        Assert.True(ganzo.controller.puedoSaltar);
        Assert.Equal(0, ganzo.transform.position.y, 0.001f);
        Consola.Ejecutar("W");
        Consola.Ejecutar("[5]");
        Assert.Contains("sonidos: ataque pesado aereo Ganzo", Consola.Ejecutar("G") + Consola.Ejecutar("[8]"));
    }

    [Fact]
    public void ElEscudoParaLosGolpesSeRompeYSeRecarga()
    {
        GameManager manager = Cerca();
        PlayerScript ross = manager.Jugador(2);
        Assert.Contains("[escudo]", Consola.Ejecutar("[2] 2.Bloquear(1)"));
        Consola.Ejecutar("G");
        Consola.Ejecutar("[30]");
        Assert.Equal(170, ross.EstadisticasBase.VidaActual);
        Assert.Equal(25 - 18, ross.EstadisticasCombate.currentEscudo, 0.5f);
        Assert.Contains("[escudo blanco]", Consola.Pantalla());

        Consola.Ejecutar("G");
        string pantalla = Consola.Ejecutar("[30]");
        Assert.Contains("escudo roto", pantalla);
        Assert.True(ross.EstadisticasCombate.escudoRoto);
        Assert.Equal(170 - 11, ross.EstadisticasBase.VidaActual, 0.5f);
        Assert.DoesNotContain("[escudo", pantalla);

        Assert.Contains("escudo recargado", Consola.Ejecutar("[400]"));
        Assert.Contains("[escudo]", Consola.Ejecutar("[2]"));
    }

    [Fact]
    public void UnGolpeMenosDeUnaDecimaDespuesDeOtroNoCuenta()
    {
        GameManager manager = Cerca();
        PlayerScript ganzo = manager.Jugador(1), ross = manager.Jugador(2);
        ganzo.EstadisticasCombate.damageActual = 10;
        ganzo.controller.Ligero1.SetActive(true);
        ganzo.controller.Pesado.SetActive(true);
        Consola.Ejecutar("[2]");
        Assert.Equal(170 - 10, ross.EstadisticasBase.VidaActual);
    }

    [Fact]
    public void ElGolpeQueAcabaConLaVidaDaElKO()
    {
        GameManager manager = Cerca();
        PlayerScript ross = manager.Jugador(2);
        ross.EstadisticasBase.VidaActual = 10;
        Consola.Ejecutar("G");
        Assert.Contains("muerte Ross", Consola.Ejecutar("[12]"));
        Assert.False(ross.EstadisticasBase.vivo);
        Assert.Equal(11, ross.controller.contenedorAtaques.layer);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Contains("se ve: KO", Consola.Ejecutar("[80]"));
    }

    [Fact]
    public void LosEventosDeAnimacionEnciendenYApaganElGolpe()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        PlayerScript ganzo = manager.Jugador(1);
        Consola.Ejecutar("G");
        string pantalla = Consola.Ejecutar("[3]");
        Assert.True(ganzo.controller.Pesado.activeSelf);
        Assert.True(ganzo.EstadisticasCombate.DashAtaque);
        Assert.True(ganzo.EstadisticasCombate.GolpePesado.ParticulasYEfectos.particula[0].isPlaying);
        Assert.True(ganzo.EstadisticasCombate.GolpePesado.ParticulasYEfectos.estela[0].emitting);
        Assert.Contains("sonidos: ataque pesado Ganzo", pantalla);
        Consola.Ejecutar("[12]");
        Assert.False(ganzo.controller.Pesado.activeSelf);
        Assert.False(ganzo.EstadisticasCombate.DashAtaque);
        Assert.False(ganzo.EstadisticasCombate.GolpePesado.ParticulasYEfectos.estela[0].emitting);
        Assert.True(ganzo.transform.position.x > -6);
        Assert.Contains("sonidos: paso", Consola.Ejecutar("[30] D"));
    }

    [Fact]
    public void ElDisparoVuelaHaciaDondeMiraYExplotaAlDar()
    {
        GameManager manager = Ayuda.Partida("Ygarak", "Ross");
        Consola.Ejecutar("G");
        Consola.Ejecutar("[4]");
        Transform bola = Ayuda.Buscar<Disparo>().transform;
        float x = bola.position.x;
        Assert.InRange(x, -4.7f, -4.1f);
        Consola.Ejecutar("[5]");
        Assert.Equal(x + 1.5f, bola.position.x, 0.01f);
        string pantalla = Consola.Ejecutar("[40]");
        Assert.Contains("efectos: explosion(Clone)", pantalla);
        Assert.DoesNotContain("bola de rayo", pantalla);
        Assert.Equal(170 - 12, manager.Jugador(2).EstadisticasBase.VidaActual);
        Assert.True(manager.Jugador(2).transform.position.x > 6);

        Consola.Ejecutar("A");
        Consola.Ejecutar("G");
        Consola.Ejecutar("[4]");
        bola = Ayuda.Buscar<Disparo>().transform;
        Consola.Ejecutar("[5]");
        Assert.True(bola.position.x < manager.Jugador(1).transform.position.x - 2);
        Assert.Contains("bola de rayo", Consola.Ejecutar("[60]"));
        Assert.DoesNotContain("bola de rayo", Consola.Ejecutar("[20]"));
    }

    [Fact]
    public void LaDefinitivaDeGanzoLanzaLejosAlRival()
    {
        GameManager manager = Cerca();
        PlayerScript ganzo = manager.Jugador(1), ross = manager.Jugador(2);
        ganzo.EstadisticasBase.contadorDefinitiva = 15;
        Assert.Contains("definitiva cargada Ganzo", Consola.Ejecutar("[2]"));
        Consola.Ejecutar("1.Definitiva");
        string pantalla = Consola.Ejecutar("[20]");
        Assert.Contains("definitiva Ganzo, golpe definitiva", pantalla);
        Assert.Equal(170 - 45, ross.EstadisticasBase.VidaActual);
        Assert.Equal(1.8f, ganzo.EstadisticasBase.contadorDefinitiva, 0.01f);
    }

    [Fact]
    public void LaDefinitivaSoloSaleConLaBarraLlena()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        PlayerScript ganzo = manager.Jugador(1);
        ganzo.EstadisticasBase.contadorDefinitiva = 14;
        Consola.Ejecutar("R");
        Consola.Ejecutar("[20]");
        Assert.Equal(14, ganzo.EstadisticasBase.contadorDefinitiva);
        Assert.DoesNotContain("Definitiva", ganzo.controller.Sprite.triggers);
    }

    [Fact]
    public void ElGiroDeRossAcabaYDejaTodoComoEstaba()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross");
        PlayerScript ross = manager.Jugador(2);
        definitivaRoss giro = ross.GetComponent<definitivaRoss>();
        float velocidad = ross.EstadisticasBase.VelocidadMovimiento;
        ross.EstadisticasBase.contadorDefinitiva = 18;
        Consola.Ejecutar("[2]");
        Assert.Contains("definitiva Ross", Consola.Ejecutar("O") + Consola.Ejecutar("[4]"));
        Assert.True(giro.particulas.activeSelf);
        Assert.True(ross.EstadisticasCombate.noPuedoAtacar);
        Assert.Equal(velocidad * 0.8f, ross.EstadisticasBase.VelocidadMovimiento, 0.001f);
        bool encendido = giro.hitboxUlti.activeSelf;
        Consola.Ejecutar("[10]");
        Assert.NotEqual(encendido, giro.hitboxUlti.activeSelf);

        Consola.Ejecutar("[120]");
        Assert.False(giro.particulas.activeSelf);
        Assert.False(giro.hitboxUlti.activeSelf);
        Assert.False(ross.EstadisticasCombate.noPuedoAtacar);
        Assert.Equal(velocidad, ross.EstadisticasBase.VelocidadMovimiento);
        Assert.Equal(0, ross.EstadisticasBase.contadorDefinitiva);
    }

    [Fact]
    public void LaTormentaDeYgarakPasaYLeDejaComoEstaba()
    {
        GameManager manager = Ayuda.Partida("Ygarak", "Ross");
        PlayerScript ygarak = manager.Jugador(1);
        YgarakDefinitiva tormenta = ygarak.GetComponent<YgarakDefinitiva>();
        ygarak.EstadisticasBase.contadorDefinitiva = 20;
        ygarak.EstadisticasBase.VidaActual = 100;
        Consola.Ejecutar("[2]");
        Consola.Ejecutar("R");
        string pantalla = Consola.Ejecutar("[20]");
        Assert.Contains("efectos: rayosYgarak(Clone)", pantalla);
        Assert.Equal(0, manager.tiempos.duracionActual);
        Assert.True(tormenta.rayos.activeSelf);
        Assert.Equal(10, ygarak.EstadisticasCombate.GolpeLigero.Ataque1.Fuerza);
        Assert.Equal(0.26f, ygarak.EstadisticasBase.VelocidadMovimiento, 0.001f);
        Assert.True(ygarak.controller.Sprite.GetBool("sprint"));
        pantalla = Consola.Ejecutar("[45]");
        Assert.DoesNotContain("rayosYgarak", pantalla);
        Assert.Contains("se ve: tormenta", pantalla);

        Consola.Ejecutar("[235]");
        Assert.False(tormenta.rayos.activeSelf);
        Assert.Equal(5, ygarak.EstadisticasCombate.GolpeLigero.Ataque1.Fuerza);
        Assert.Equal(0.16f, ygarak.EstadisticasBase.VelocidadMovimiento, 0.001f);
        Assert.False(ygarak.controller.Sprite.GetBool("sprint"));
        Assert.True(ygarak.EstadisticasBase.VidaActual > 100);

        ygarak.EstadisticasBase.contadorDefinitiva = 20;
        Consola.Ejecutar("[2]");
        Consola.Ejecutar("R");
        Assert.Contains("efectos: rayosYgarak(Clone)", Consola.Ejecutar("[20]"));
    }

    [Fact]
    public void SaltarLevantaPolvoYLaPiramideGira()
    {
        GameManager manager = Ayuda.Partida("Ganzo", "Ross", 2);
        Transform piramide = GameObject.Find("piramide").transform;
        Quaternion antes = piramide.rotation;
        Consola.Ejecutar("W");
        Assert.Contains("efectos: polvo(Clone) (-6.00, ", Consola.Ejecutar("[1]"));
        Consola.Ejecutar("[25]");
        Assert.NotEqual(antes.y, piramide.rotation.y);
    }
}
