/*
 * Runs a two-player menu in which each player steers an on-screen cursor with a mouse vector or
 * keys, first to pick a character and then a map, and then loads the chosen scene. Every frame,
 * Update works through a fixed order: it moves and clamps both cursors, latches this frame's
 * select presses, handles the back button, refreshes the hover banners, then runs the character
 * phase and the map phase. Phase flags are switched on by the coroutines Inicio and CambiarAMapas
 * after curtain fades. CargoMapa or VuelvoAtras end the menu by loading a scene. Each player's
 * active flag marks whether that player may still move and act in the current phase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Holds both players' cursors, key bindings, cursor speed and the shared button references;
    /// Update reads everything through it.
    /// </summary>
    public Jugadores jugadores;
    /// <summary>
    /// Supplies the canvas and player bar RectTransforms, and stores the world rectangles that
    /// Update recomputes each frame for edge clamping.
    /// </summary>
    public LimitadorRaton limit;

    [Space]
    public Image cortina;
    /// <summary>
    /// The character panel, hidden by CambiarAMapas when the map panel is shown.
    /// </summary>
    public Image personajes;
    public Image mapas;
    public Text textoMenuActual;

    [HideInInspector]
    public bool characterSelected;

    [HideInInspector]
    public bool seleccionMapaActiva;

    [HideInInspector]
    public bool seleccionCharacterActiva;

    [HideInInspector]
    public bool MapSelected;

    [HideInInspector]
    public int NumeroDeMapaSeleccionado;

    [Space] public Banners player1Banner;
    public Banners player2Banner;
    /// <summary>
    /// Shown both while hovering and after picking the random button, so the character that random
    /// chose stays hidden.
    /// </summary>
    public Sprite RandomBannerSprite;
    public Sprite DefaultBannerSprite;




    private void Start()
    {
        // Both phase flags start false, so no selection can happen until Inicio finishes.
        seleccionMapaActiva = false;
        seleccionCharacterActiva = false;
        //Dejamos el cursor preparado
        Cursor.visible = false;
        // The system cursor is hidden and confined; players move their own UI cursors instead.
        Cursor.lockState = CursorLockMode.Confined;
        //Jugadores preparados para elegir personajes
        jugadores.jugador1.active = true;
        jugadores.jugador2.active = true;

        // timeScale is global and survives scene loads, and the pause menu sets it to 0, so
        // without this reset Time.deltaTime could stay zero here and the cursors would not move.
        Time.timeScale = 1f;
        StartCoroutine(Inicio());
    }

    // Update is called once per frame
    void Update()
    {

        // Direction is reset every frame, so a cursor moves only on input received this frame.
        jugadores.jugador1.cursorDirection = new Vector2(0, 0);
        jugadores.jugador2.cursorDirection = new Vector2(0, 0);

        // The world rectangles are recomputed every frame, so clamping uses the current layout.
        limit.Rectcanvas = GetWorldRect(limit.CanvasBar);
        limit.Rect1 = GetWorldRect(limit.player1Bar);
        limit.Rect2 = GetWorldRect(limit.player2Bar);

        if (jugadores.jugador1.active)
        { 
            //Player 1 movimiento cursor
            if (jugadores.jugador1.cursor.GetComponent<cursorMenu>().MyVector != new Vector2(0, 0))
            {
                // The mouse vector from cursorMenu is used only when it is nonzero; the key checks
                // below can still override either axis.
                jugadores.jugador1.cursorDirection = jugadores.jugador1.cursor.GetComponent<cursorMenu>().MyVector;
            }
            //if the cursor reaches the border of the canvas, movement towards it is cancelled
            if (limit.Rect1.y > (limit.Rectcanvas.height - limit.Rect1.height) && jugadores.jugador1.cursorDirection.y > 0)
            {
                // Top edge example: with a canvas 1080 high and a cursor 40 high, upward movement
                // is cancelled once the cursor's bottom-left y exceeds 1040. The next three checks
                // treat the bottom, right and left edges the same way, each cancelling only the
                // component that points outward.
                jugadores.jugador1.cursorDirection.y = 0;
            }
            if (limit.Rect1.y < (limit.Rectcanvas.y) && jugadores.jugador1.cursorDirection.y < 0)
            {
                jugadores.jugador1.cursorDirection.y = 0;
            }
            if (limit.Rect1.x > (limit.Rectcanvas.width - limit.Rect1.width) && jugadores.jugador1.cursorDirection.x > 0)
            {
                jugadores.jugador1.cursorDirection.x = 0;
            }
            if (limit.Rect1.x < (limit.Rectcanvas.x) && jugadores.jugador1.cursorDirection.x < 0)
            {
                jugadores.jugador1.cursorDirection.x = 0;
            }

            //player 1 keyboard movement
            if (Input.GetKey(jugadores.jugador1.arriba) && limit.Rect1.y < (limit.Rectcanvas.height - limit.Rect1.height))
            {
                // A key sets its axis to a full ±1 only while the cursor is strictly inside that
                // edge. Because of the else-if, up wins over down and right wins over left when
                // both are held.
                jugadores.jugador1.cursorDirection.y = 1;
            }
            else if (Input.GetKey(jugadores.jugador1.abajo) && limit.Rect1.y > (limit.Rectcanvas.y))
            {
                jugadores.jugador1.cursorDirection.y = -1;
            }

            if (Input.GetKey(jugadores.jugador1.derecha) && limit.Rect1.x < (limit.Rectcanvas.width - limit.Rect1.width))
            {
                jugadores.jugador1.cursorDirection.x = 1;
            }
            else if (Input.GetKey(jugadores.jugador1.izquierda) && limit.Rect1.x > (limit.Rectcanvas.x))
            {
                jugadores.jugador1.cursorDirection.x = -1;
            }

            // Normalizing keeps diagonal speed equal to straight speed: (1,1) becomes about
            // (0.707,0.707). A zero vector stays zero.
            jugadores.jugador1.cursorDirection.Normalize();
            // Scaling by Time.deltaTime makes the cursor move cursorVel units per second whatever
            // the frame rate.
            jugadores.jugador1.cursor.GetComponent<RectTransform>().Translate(jugadores.jugador1.cursorDirection * Time.deltaTime * jugadores.cursorVel);
        }

        // Player 2 follows the same steps as player 1, using Rect2 and its own bindings and
        // cursor.
        if (jugadores.jugador2.active)
        {
            //player 2 raton
            if (jugadores.jugador2.cursor.GetComponent<cursorMenu>().MyVector != new Vector2(0, 0))
            {
                jugadores.jugador2.cursorDirection = jugadores.jugador2.cursor.GetComponent<cursorMenu>().MyVector;
            }
            //if the cursor reaches the border of the canvas, movement towards it is cancelled
            if (limit.Rect2.y > (limit.Rectcanvas.height - limit.Rect2.height) && jugadores.jugador2.cursorDirection.y > 0)
            {
                jugadores.jugador2.cursorDirection.y = 0;
            }
            if (limit.Rect2.y < (limit.Rectcanvas.y) && jugadores.jugador2.cursorDirection.y < 0)
            {
                jugadores.jugador2.cursorDirection.y = 0;
            }
            if (limit.Rect2.x > (limit.Rectcanvas.width - limit.Rect2.width) && jugadores.jugador2.cursorDirection.x > 0)
            {
                jugadores.jugador2.cursorDirection.x = 0;
            }
            if (limit.Rect2.x < (limit.Rectcanvas.x) && jugadores.jugador2.cursorDirection.x < 0)
            {
                jugadores.jugador2.cursorDirection.x = 0;
            }

            //player 2 keyboard movement
            if (Input.GetKey(jugadores.jugador2.arriba) && limit.Rect2.y < (limit.Rectcanvas.height - limit.Rect2.height))
            {
                jugadores.jugador2.cursorDirection.y = 1;
            }
            else if (Input.GetKey(jugadores.jugador2.abajo) && limit.Rect2.y > (limit.Rectcanvas.y))
            {
                jugadores.jugador2.cursorDirection.y = -1;
            }

            if (Input.GetKey(jugadores.jugador2.derecha) && limit.Rect2.x < (limit.Rectcanvas.width - limit.Rect2.width))
            {
                jugadores.jugador2.cursorDirection.x = 1;
            }
            else if (Input.GetKey(jugadores.jugador2.izquierda) && limit.Rect2.x > (limit.Rectcanvas.x))
            {
                jugadores.jugador2.cursorDirection.x = -1;
            }

            jugadores.jugador2.cursorDirection.Normalize();
            jugadores.jugador2.cursor.GetComponent<RectTransform>().Translate(jugadores.jugador2.cursorDirection * Time.deltaTime * jugadores.cursorVel);
        }
        // Select presses are latched into locals, from either the cursorMenu click flag or a key
        // pressed this frame. The blocks below clear them once consumed, so one press cannot
        // trigger two actions in the same frame.
        bool seleccionJ1 = false;
        bool seleccionJ2 = false;
        if (jugadores.jugador1.cursor.GetComponent<cursorMenu>().seleccionar || Input.GetKeyDown(jugadores.jugador1.seleccionar))
        {
            seleccionJ1 = true;
        }
        if (jugadores.jugador2.cursor.GetComponent<cursorMenu>().seleccionar || Input.GetKeyDown(jugadores.jugador2.seleccionar))
        {
            seleccionJ2 = true;
        }
       
        //Botones de ir atras
        if (seleccionJ1)
        {
            // The back button works in any phase while the player is active: the player is
            // deactivated and VuelvoAtras reloads build index 0 after the fade.
            if (jugadores.jugador1.active && rectOverlaps(jugadores.jugador1.cursor.GetComponent<RectTransform>(), jugadores.botones.Atras.GetComponent<RectTransform>()))
            {
                jugadores.jugador1.active = false;
                seleccionJ1 = false;
                jugadores.jugador1.cursor.GetComponent<cursorMenu>().seleccionar = false;
                StartCoroutine(VuelvoAtras());
            }
        }
        if (seleccionJ2)
        {
            if (jugadores.jugador2.active && rectOverlaps(jugadores.jugador2.cursor.GetComponent<RectTransform>(), jugadores.botones.Atras.GetComponent<RectTransform>()))
            {
                jugadores.jugador2.active = false;
                seleccionJ2 = false;
                jugadores.jugador2.cursor.GetComponent<cursorMenu>().seleccionar = false;
                StartCoroutine(VuelvoAtras());
            }
        }


        //personajes encima
        if (!characterSelected)
        {
            //banderas
            characterMenuSelection[] scriptsPersonaje = FindObjectsOfType(typeof(characterMenuSelection)) as characterMenuSelection[];
            //If nothing overlaps we Set default texts
            bool overlappingSomething = false;

            //player 1 encima de personajes
                for (int i = 0; i < scriptsPersonaje.Length; i++)
                {
                    // Every character tile is tested with no break, so if the cursor touches
                    // several tiles, the last one in FindObjectsOfType order fills the banner.
                    if (rectOverlaps(jugadores.jugador1.cursor.GetComponent<RectTransform>(), scriptsPersonaje[i].GetComponent<Image>().GetComponent<RectTransform>()))
                    {
                        player1Banner.Banner.sprite = scriptsPersonaje[i].personaje.BannerPlayer;
                        player1Banner.nombre.text = scriptsPersonaje[i].personaje.nombrePlayer;
                        player1Banner.historia.text = scriptsPersonaje[i].personaje.historia;
                        player1Banner.ulti.text = scriptsPersonaje[i].personaje.definitiva;
                        overlappingSomething = true;
                    }
                }
            //Player 1 en Random
            if (rectOverlaps(jugadores.jugador1.cursor.GetComponent<RectTransform>(), jugadores.botones.personajeAleatorio.GetComponent<RectTransform>()))
            {
                // The random button is tested after the tiles, so hovering it overrides any tile
                // the cursor also touches.
                player1Banner.Banner.sprite = RandomBannerSprite;
                player1Banner.nombre.text = "?";
                player1Banner.historia.text = "?";
                player1Banner.ulti.text = "";
                overlappingSomething = true;
            }
            //Si no esta arriba de nada
            if (!overlappingSomething)
            {
                // Falls back to the default banner when nothing is hovered; overlappingSomething
                // only decides this fallback.
                player1Banner.Banner.sprite = DefaultBannerSprite;
                player1Banner.nombre.text = "";
                player1Banner.historia.text = "";
                player1Banner.ulti.text = "";
                overlappingSomething = true;
            }

            //player 2 encima de personajes
            overlappingSomething = false;
            // overlappingSomething was reset before this loop, so player 1's hover cannot suppress
            // player 2's default banner.
            for (int i = 0; i < scriptsPersonaje.Length; i++)
                {
                    if (rectOverlaps(jugadores.jugador2.cursor.GetComponent<RectTransform>(), scriptsPersonaje[i].GetComponent<Image>().GetComponent<RectTransform>()))
                    {
                        player2Banner.Banner.sprite = scriptsPersonaje[i].personaje.BannerPlayer;
                        player2Banner.nombre.text = scriptsPersonaje[i].personaje.nombrePlayer;
                        player2Banner.historia.text = scriptsPersonaje[i].personaje.historia;
                        player2Banner.ulti.text = scriptsPersonaje[i].personaje.definitiva;
                        overlappingSomething = true;
                    }
                }
            //Player 2 en Random
            if (rectOverlaps(jugadores.jugador2.cursor.GetComponent<RectTransform>(), jugadores.botones.personajeAleatorio.GetComponent<RectTransform>()))
            {
                player2Banner.Banner.sprite = RandomBannerSprite;
                player2Banner.nombre.text = "?";
                player2Banner.historia.text = "?";
                player2Banner.ulti.text = "";
                overlappingSomething = true;
            }
            //If not on top of anything
            if (!overlappingSomething)
            {
                player2Banner.Banner.sprite = DefaultBannerSprite;
                player2Banner.nombre.text = "";
                player2Banner.historia.text = "";
                player2Banner.ulti.text = "";
                overlappingSomething = true;
            }


        }

        //Busco entre los botones si esta seleccionado alguno
        if (!characterSelected && seleccionCharacterActiva)
        {
            //Player 1
            if (seleccionJ1)
            {
                if (jugadores.jugador1.active)
                {
                    // The lookup is repeated here because the earlier array only exists inside the
                    // hover block.
                    characterMenuSelection[] scriptsPersonaje = FindObjectsOfType(typeof(characterMenuSelection)) as characterMenuSelection[];

                    for (int i = 0; i < scriptsPersonaje.Length; i++)
                    {
                        if (rectOverlaps(jugadores.jugador1.cursor.GetComponent<RectTransform>(), scriptsPersonaje[i].GetComponent<Image>().GetComponent<RectTransform>()))
                        {
                            // The choice is stored in PlayerPrefs as the prefab's name, which
                            // outlives the scene change.
                            PlayerPrefs.SetString("Player1Selection", scriptsPersonaje[i].personaje.playerPrefab.name.ToString());
                            player1Banner.Banner.sprite = scriptsPersonaje[i].personaje.BannerPlayer;
                            player1Banner.nombre.text = scriptsPersonaje[i].personaje.nombrePlayer;
                            player1Banner.historia.text = scriptsPersonaje[i].personaje.historia;
                            player1Banner.ulti.text = scriptsPersonaje[i].personaje.definitiva;
                            // Deactivating freezes this player's cursor and selection for the rest
                            // of the phase; break stops at the first tile hit.
                            jugadores.jugador1.active = false;
                            seleccionJ1 = false;
                            jugadores.jugador1.cursor.GetComponent<cursorMenu>().seleccionar = false;
                            break;
                        }
                    }
                    if (rectOverlaps(jugadores.jugador1.cursor.GetComponent<RectTransform>(), jugadores.botones.personajeAleatorio.GetComponent<RectTransform>()))
                    {
                        // The integer Random.Range excludes its upper bound, so with 4 tiles the
                        // index is 0 to 3. The banner shows the random sprite, so the real pick
                        // stays hidden.
                        int index = Random.Range(0, scriptsPersonaje.Length);
                        PlayerPrefs.SetString("Player1Selection", scriptsPersonaje[index].personaje.playerPrefab.name.ToString());
                        player1Banner.Banner.sprite = RandomBannerSprite;
                        player1Banner.nombre.text = "?";
                        player1Banner.historia.text = "?";
                        player1Banner.ulti.text = "";
                        jugadores.jugador1.active = false;
                        seleccionJ1 = false;
                        jugadores.jugador1.cursor.GetComponent<cursorMenu>().seleccionar = false;
                    }
                }
            }


            //Player 2
            if (seleccionJ2)
            {
                if (jugadores.jugador2.active)
                {
                    characterMenuSelection[] scriptsPersonaje = FindObjectsOfType(typeof(characterMenuSelection)) as characterMenuSelection[];
                    for (int i = 0; i < scriptsPersonaje.Length; i++)
                    {
                        if (rectOverlaps(jugadores.jugador2.cursor.GetComponent<RectTransform>(), scriptsPersonaje[i].GetComponent<Image>().GetComponent<RectTransform>()))
                        {
                            PlayerPrefs.SetString("Player2Selection", scriptsPersonaje[i].personaje.playerPrefab.name.ToString());
                            player2Banner.Banner.sprite = scriptsPersonaje[i].personaje.BannerPlayer;
                            player2Banner.nombre.text = scriptsPersonaje[i].personaje.nombrePlayer;
                            player2Banner.historia.text = scriptsPersonaje[i].personaje.historia;
                            player2Banner.ulti.text = scriptsPersonaje[i].personaje.definitiva;
                            jugadores.jugador2.active = false;
                            seleccionJ2 = false;
                            jugadores.jugador2.cursor.GetComponent<cursorMenu>().seleccionar = false;
                            break;
                        }
                        
                    }
                    if (rectOverlaps(jugadores.jugador2.cursor.GetComponent<RectTransform>(), jugadores.botones.personajeAleatorio.GetComponent<RectTransform>()))
                    {
                        int index = Random.Range(0, scriptsPersonaje.Length);
                        PlayerPrefs.SetString("Player2Selection", scriptsPersonaje[index].personaje.playerPrefab.name.ToString());
                        player2Banner.Banner.sprite = RandomBannerSprite;
                        player2Banner.nombre.text = "?";
                        player2Banner.historia.text = "?";
                        player2Banner.ulti.text = "";
                        jugadores.jugador2.active = false;
                        seleccionJ2 = false;
                        jugadores.jugador2.cursor.GetComponent<cursorMenu>().seleccionar = false;
                    }

                }


            }


            // Once neither player is active, both are re-enabled for the map phase.
            // characterSelected latches, so this block and CambiarAMapas run only once.
            if (!jugadores.jugador1.active && !jugadores.jugador2.active)
            {
                jugadores.jugador1.active = true;
                jugadores.jugador2.active = true;
                characterSelected = true;
                StartCoroutine(CambiarAMapas());
            }
        }

        if (!MapSelected && seleccionMapaActiva)
        {
            //Player 1
            if (seleccionJ1)
            {
                if (jugadores.jugador1.active)
                {
                    // Map phase: only one player needs to choose.
                    mapMenuSelection[] scriptsMapa = FindObjectsOfType(typeof(mapMenuSelection)) as mapMenuSelection[];

                    for (int i = 0; i < scriptsMapa.Length; i++)
                    {
                        if (rectOverlaps(jugadores.jugador1.cursor.GetComponent<RectTransform>(), scriptsMapa[i].GetComponent<Image>().GetComponent<RectTransform>()))
                        {
                            // escenaPrefab is taken as a build index for the later scene load.
                            NumeroDeMapaSeleccionado = scriptsMapa[i].mapa.escenaPrefab;
                            jugadores.jugador1.active = false;
                            seleccionJ1 = false;
                            jugadores.jugador1.cursor.GetComponent<cursorMenu>().seleccionar = false;
                            break;
                        }
                    }
                    if (rectOverlaps(jugadores.jugador1.cursor.GetComponent<RectTransform>(), jugadores.botones.mapaAleatorio.GetComponent<RectTransform>()))
                    {
                        int index = Random.Range(0, scriptsMapa.Length);
                        // Same exclusive upper bound as the random character pick: any map index
                        // from 0 to Length - 1.
                        NumeroDeMapaSeleccionado = scriptsMapa[index].mapa.escenaPrefab;
                        jugadores.jugador1.active = false;
                        seleccionJ1 = false;
                        jugadores.jugador1.cursor.GetComponent<cursorMenu>().seleccionar = false;
                    }
                }
            }


            //Player 2
            if (seleccionJ2)
            {
                if (jugadores.jugador2.active)
                {
                    mapMenuSelection[] scriptsMapa = FindObjectsOfType(typeof(mapMenuSelection)) as mapMenuSelection[];

                    for (int i = 0; i < scriptsMapa.Length; i++)
                    {
                        if (rectOverlaps(jugadores.jugador2.cursor.GetComponent<RectTransform>(), scriptsMapa[i].GetComponent<Image>().GetComponent<RectTransform>()))
                        {
                            // If both players pick in the same frame, player 2 is processed
                            // second, so its map overwrites player 1's.
                            NumeroDeMapaSeleccionado = scriptsMapa[i].mapa.escenaPrefab;
                            jugadores.jugador2.active = false;
                            seleccionJ2 = false;
                            jugadores.jugador2.cursor.GetComponent<cursorMenu>().seleccionar = false;
                            break;
                        }
                    }
                    if (rectOverlaps(jugadores.jugador2.cursor.GetComponent<RectTransform>(), jugadores.botones.mapaAleatorio.GetComponent<RectTransform>()))
                    {
                        int index = Random.Range(0, scriptsMapa.Length);
                        NumeroDeMapaSeleccionado = scriptsMapa[index].mapa.escenaPrefab;
                        jugadores.jugador2.active = false;
                        seleccionJ2 = false;
                        jugadores.jugador2.cursor.GetComponent<cursorMenu>().seleccionar = false;
                    }
                }
            }

            // Either player's choice ends the map phase; the other player's active state does not
            // matter.
            if (!jugadores.jugador1.active || !jugadores.jugador2.active)
            {
                MapSelected = true;
            }
        }

        if (MapSelected && seleccionMapaActiva)
        {
            // Clearing the flag in the same frame makes sure CargoMapa starts only once.
            seleccionMapaActiva = false;
            StartCoroutine(CargoMapa());
        }

        // The click flags are cleared every frame, so a mouse click counts for one frame only,
        // even if nothing consumed it.
        jugadores.jugador1.cursor.GetComponent<cursorMenu>().seleccionar = false;
        jugadores.jugador2.cursor.GetComponent<cursorMenu>().seleccionar = false;

    }
    /// <summary>
    /// GetWorldCorners fills the corners as bottom-left, top-left, top-right, bottom-right, and the
    /// size is top-right minus bottom-left. Example: corners (10,20) and (110,70) give a Rect at x
    /// 10, y 20 with width 100 and height 50.
    /// </summary>
    public Rect GetWorldRect(RectTransform rt)
    {
        // Convert the rectangle to world corners and grab the bottom left
        Vector3[] corners = new Vector3[4];
        rt.GetWorldCorners(corners);
        Vector3 bottomLeft = corners[0];

        Vector2 scaledSize = new Vector2(corners[2].x - bottomLeft.x, corners[2].y - bottomLeft.y);

        return new Rect(bottomLeft, scaledSize);
    }
    //Obtenemos Rectangulo de UI
    private bool rectOverlaps(RectTransform rectTrans1, RectTransform rectTrans2)
    {
        // Each rectangle takes localPosition as its minimum corner and uses the unscaled rect
        // size. Rect.Overlaps uses strict comparisons, so rectangles that only touch at an edge do
        // not count.
        Rect rect1 = new Rect(rectTrans1.localPosition.x, rectTrans1.localPosition.y, rectTrans1.rect.width, rectTrans1.rect.height);
        Rect rect2 = new Rect(rectTrans2.localPosition.x, rectTrans2.localPosition.y, rectTrans2.rect.width, rectTrans2.rect.height);

        return rect1.Overlaps(rect2);
    }

    /// <summary>
    /// Real-time waits let this run whatever the timeScale.
    /// </summary>
    private IEnumerator Inicio()
    {
        yield return new WaitForSecondsRealtime(0.2f);
        cortina.GetComponent<Animator>().SetTrigger("Fade Out");
        yield return new WaitForSecondsRealtime(0.2f);
        seleccionCharacterActiva = true;

    }

    /// <summary>
    /// Waits 1 s, fades the curtain in, and 0.3 s later swaps the title and panels while they are
    /// covered. It then fades out and enables map selection 0.2 s after that, so presses during the
    /// transition are ignored.
    /// </summary>
    private IEnumerator CambiarAMapas()
    {
        yield return new WaitForSecondsRealtime(1f);

        cortina.GetComponent<Animator>().SetTrigger("Fade In");
        yield return new WaitForSecondsRealtime(0.3f);
        


        textoMenuActual.text = "SELECCION MAPA";

        personajes.gameObject.SetActive(false);
        mapas.gameObject.SetActive(true);

        yield return new WaitForSecondsRealtime(0.35f);

        cortina.GetComponent<Animator>().SetTrigger("Fade Out");

        yield return new WaitForSecondsRealtime(0.2f);
        seleccionMapaActiva = true;


    }

    /// <summary>
    /// The 0.6 s real-time wait lets the curtain fade in before LoadScene replaces the scene.
    /// </summary>
    private IEnumerator CargoMapa()
    {
        yield return new WaitForSecondsRealtime(0.1f);

        cortina.GetComponent<Animator>().SetTrigger("Fade In");
        yield return new WaitForSecondsRealtime(0.6f);

        //Botamos al mapa a los jugadores
        SceneManager.LoadScene(NumeroDeMapaSeleccionado);

        yield return new WaitForSecondsRealtime(1f);
    }
    /// <summary>
    /// Same fade-then-load sequence as CargoMapa, but always loads build index 0.
    /// </summary>
    private IEnumerator VuelvoAtras()
    {
        yield return new WaitForSecondsRealtime(0.1f);

        cortina.GetComponent<Animator>().SetTrigger("Fade In");
        yield return new WaitForSecondsRealtime(0.6f);

        //Volvemos a empezar
        SceneManager.LoadScene(0);

        yield return new WaitForSecondsRealtime(1f);
    }
}
