using UnityEngine;
using Xunit;

public class EfectosTests
{
    [Fact]
    public void UnEfectoDesapareceAlAcabarSuTiempo()
    {
        GameManager manager = Ayuda.Partida("Ygarak", "Ross");
        GameObject explosion = manager.Jugador(1).EstadisticasCombate.GolpePesado.Disparo.proyectil.GetComponent<Disparo>().explosion;
        GameObject copia = Object.Instantiate(explosion, manager.transform.position, Quaternion.identity);
        Ayuda.Fotogramas(24);
        Assert.True(copia);
        Ayuda.Fotogramas(2);
        Assert.False(copia);
    }
}
