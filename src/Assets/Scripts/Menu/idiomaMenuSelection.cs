/*
 * Pairs the character and map selection Text labels with Spanish and English string pairs that are
 * set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TextoIdiomas
{
    public string ES = "Texto Español";
    public string ENG = "English Text";
}

public class idiomaMenuSelection : MonoBehaviour
{
    public Text TextoSeleccionPersonaje;
    public TextoIdiomas SeleccionPersonaje;
    public Text TextoSeleccionMapa;
    public TextoIdiomas SeleccionMapa;

    // Start is called before the first frame update
    void Start()
    {

    }
}
