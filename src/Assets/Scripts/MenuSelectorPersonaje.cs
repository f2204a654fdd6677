/*
 * Serializable data holders for a character selection menu: each player's navigation keys, cursor
 * image and direction, shared buttons for random character, random map and back, a shared cursor
 * speed, the rects that bound the cursors, and a banner with a character's name, story and
 * ultimate text.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class OtrosBotones
{
    public Image personajeAleatorio;
    public Image mapaAleatorio;
    public Image Atras;
}
[System.Serializable]
public class Controles
{
    public KeyCode arriba;
    public KeyCode abajo;
    public KeyCode derecha;
    public KeyCode izquierda;
    public KeyCode seleccionar;
    [Space]
    public Image cursor;
    public Vector2 cursorDirection;
    /// <summary>
    /// Hidden from the inspector, so it is only ever set from code.
    /// </summary>
    [HideInInspector]public bool active;
}
[System.Serializable]
public class Jugadores
{
    public Controles jugador1;
    public Controles jugador2;
    [Space]
    public OtrosBotones botones;
    [Space]
    public float cursorVel = 1f;
}
[System.Serializable]
public class LimitadorRaton
{
    public RectTransform CanvasBar;
    public RectTransform player1Bar;
    public RectTransform player2Bar;
    public Rect Rectcanvas;
    public Rect Rect1;
    public Rect Rect2;
}
[System.Serializable]
public class Banners
{
    public Image Banner;
    public Text nombre;
    public Text historia;
    public Text ulti;
}
