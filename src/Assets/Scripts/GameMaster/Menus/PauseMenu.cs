/*
 * Shows a pause overlay with three options (continue, restart the current scene, load build index
 * 0). It is driven by the Input System pause action map and by legacy keys bound to each player's
 * light attack, jump and block. The input callbacks only raise flags in the shared Cosas object.
 * Update consumes those flags each frame, moves a wrapping selection index, and, while the menu is
 * active, holds timeScale at zero and highlights the selected button. Coroutines show and hide the
 * overlay, and hiding restores timeScale after a real-time delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;

/// <summary>
/// Pairs a button's normal image with the highlight image that fades in while the button is
/// selected.
/// </summary>
[System.Serializable]
public class StandardButton
{
    public Image boton;
    public Image botonSeleccionado;
}
[System.Serializable]
public class AllButtons
{
    public StandardButton Continuar;
    public StandardButton Reiniciar;
    public StandardButton Salir;
}

/// <summary>
/// State shared between the input callbacks and Update. Callbacks set the *Pulsada flags and Update
/// clears them when it consumes them.
/// </summary>
[System.Serializable]
public class Cosas
{
    public bool MenuActive;
    public bool CanUseMenu;

    [Space]
    public bool menuPlayer1;
    public bool menuPlayer2;

    [Space]
    public bool pressed;
    public bool arriba;
    public bool abajo;

    [Space]
    public float counter;


    public bool pausaPulsada;
    public bool arribaPulsada;
    public bool abajoPulsada;
    public bool aceptarPulsada;
    public bool atrasPulsada;

    [Space]
    public int selected = 1;
}


public class PauseMenu : MonoBehaviour
{
    public Image menu;
    public AllButtons todosLosBotones;
    [HideInInspector]
    public GameManager miManager;

    [HideInInspector]
    public Cosas cosas;

    [HideInInspector]
    private PlayerControllsGamepad controls;
    private void Awake()
    {
        // Awake runs before OnEnable, so the action map already exists when OnEnable enables it.
        controls = new PlayerControllsGamepad();
        controls.MenuPausa.pausa.performed += ctx => Pausa();
        controls.MenuPausa.moveup.performed += ctx => Subir();
        controls.MenuPausa.movedown.performed += ctx => Bajar();
        controls.MenuPausa.back.performed += ctx => Atras();
        controls.MenuPausa.selecct.performed += ctx => Seleccionar();
    }

    void Start()
    {
        miManager = GetComponent<GameManager>();
        // A duration of 0 hides the images at once; ignoreTimeScale true lets the later fades run
        // while timeScale is 0.
        menu.GetComponent<Image>().CrossFadeAlpha(0, 0, true);
        todosLosBotones.Continuar.boton.GetComponent<Image>().CrossFadeAlpha(0, 0, true);
        todosLosBotones.Continuar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0, true);
        todosLosBotones.Reiniciar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0, true);
        todosLosBotones.Salir.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0, true);
        menu.gameObject.SetActive(false);
        // The menu can only open while CanUseMenu is true.
        cosas.CanUseMenu = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (cosas.CanUseMenu && !cosas.MenuActive)
        {
            if (Input.GetKeyDown(KeyCode.Escape) || cosas.pausaPulsada)
            {
                cosas.pausaPulsada = false;
                cosas.menuPlayer1 = true;
                // Every opening starts with Continuar highlighted.
                cosas.selected = 1;
                StartCoroutine(HacerMenuVisible());
            }
        }

        cosas.pressed = false;
        // pressed is a one-frame accept signal, raised by the select action or either player's
        // light attack key.
        if(cosas.aceptarPulsada || Input.GetKeyDown(miManager.Jugadores.player1.ataqueLigero) || Input.GetKeyDown(miManager.Jugadores.player2.ataqueLigero))
        {
            cosas.aceptarPulsada = false;
            cosas.pressed = true;
        }



        //conteo
        if(cosas.counter > 0)
        { 
            // While counter is positive, up and down input is ignored; counter decreases by scaled
            // deltaTime.
            cosas.counter -= Time.deltaTime;
        }
        //arriba
        else if (cosas.arribaPulsada || Input.GetKeyDown(miManager.Jugadores.player1.salto) || Input.GetKeyDown(miManager.Jugadores.player2.salto))
        {
            cosas.arribaPulsada = false;
            cosas.arriba = true;
        }
        //abajo
        else if (cosas.abajoPulsada || Input.GetKeyDown(miManager.Jugadores.player1.bloquear) || Input.GetKeyDown(miManager.Jugadores.player2.bloquear))
        {
            cosas.abajoPulsada = false;
            cosas.abajo = true;
        }

        if (cosas.arriba)
        {
            cosas.arriba = false;
            cosas.selected--;
        }
        else if (cosas.abajo)
        {
            cosas.abajo = false;
            cosas.selected++;
        }
        // The selection wraps around: pressing up from 1 gives 0, which becomes 3; pressing down
        // from 3 gives 4, which becomes 1.
        if (cosas.selected == 0)
        {
            cosas.selected = 3;
        }
        else if (cosas.selected == 4)
        {
            cosas.selected = 1;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            StartCoroutine(HacerMenuInvisible());
        }
        //Para poder cerrar el menu el player 1
        if (cosas.menuPlayer1 && cosas.pausaPulsada)
        {
            // Either the pause or the back action closes a menu that player 1 opened. Both flags
            // are cleared so the other one cannot start a second close.
            cosas.pausaPulsada = false;
            cosas.atrasPulsada = false;
            StartCoroutine(HacerMenuInvisible());
        }
        else if(cosas.menuPlayer1 && cosas.atrasPulsada)
        {
            cosas.atrasPulsada = false;
            cosas.pausaPulsada = false;
            StartCoroutine(HacerMenuInvisible());
        }


        if (cosas.MenuActive)
        {
            // timeScale is forced to 0 on every frame the menu is active.
            Time.timeScale = 0;
            if (cosas.selected == 1)
            {
                todosLosBotones.Continuar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(1, 0.05f, true);
                todosLosBotones.Reiniciar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
                todosLosBotones.Salir.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
                if (cosas.pressed)
                {
                    StartCoroutine(HacerMenuInvisible());
                }
            }
            else if (cosas.selected == 2)
            {
                todosLosBotones.Continuar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
                todosLosBotones.Reiniciar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(1, 0.05f, true);
                todosLosBotones.Salir.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
                if (cosas.pressed)
                {
                    // Reloading the active scene by name restarts it from scratch.
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }
            else if (cosas.selected == 3)
            {
                todosLosBotones.Continuar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
                todosLosBotones.Reiniciar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
                todosLosBotones.Salir.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(1, 0.05f, true);
                if (cosas.pressed)
                {
                    SceneManager.LoadScene(0);
                }
            }
        }

    }

    private IEnumerator HacerMenuVisible()
    {
        // MenuActive is set only after the overlay is visible, so Update starts pausing time 0.05
        // s after the overlay appears.
        yield return new WaitForSecondsRealtime(0.05f);
        menu.gameObject.SetActive(true);
        yield return new WaitForSecondsRealtime(0.05f);

        cosas.MenuActive = true;

    }

    private IEnumerator HacerMenuInvisible()
    {
        // MenuActive is cleared first so Update stops forcing timeScale to 0. The real-time wait
        // still finishes at scale 0, where a scaled wait would never end.
        cosas.MenuActive = false;
        menu.gameObject.SetActive(false);
        todosLosBotones.Continuar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
        todosLosBotones.Reiniciar.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
        todosLosBotones.Salir.botonSeleccionado.GetComponent<Image>().CrossFadeAlpha(0, 0.05f, true);
        yield return new WaitForSecondsRealtime(0.05f);

        Time.timeScale = 1;

    }

    /// <summary>
    /// Each callback only raises a flag; Update performs the actual action on its next run.
    /// </summary>
    private void Pausa()
    {
        cosas.pausaPulsada = true;
    }

    private void Subir()
    {
        cosas.arribaPulsada = true;
    }
    private void Bajar()
    {
        cosas.abajoPulsada = true;
    }

    private void Atras()
    {
        cosas.atrasPulsada = true;
    }

    private void Seleccionar()
    {
        cosas.aceptarPulsada = true;
    }

    private void OnEnable()
    {
        // The pause action map only fires callbacks while this component is enabled.
        controls.MenuPausa.Enable();
    }
    private void OnDisable()
    {
        controls.MenuPausa.Disable();
    }
}
