/*
 * Drives a camera that frames two players. Each physics step it aims at their midpoint, raised by
 * 2 on y, and pulls back along z in proportion to their distance, within per-mode limits from
 * ejeZCamara. It then eases toward that target with Lerp. A dead player is replaced by the
 * GameManager's object as a focus point. Start picks the field of view by 2D/3D mode, finds the
 * "Game Manager" object and registers itself there. Setting reset makes the next step snap the
 * camera and the manager to the target x and y.
 */
using UnityEngine;

[System.Serializable]
public class ejeZCamara
{
    public float distanciaMinima3d = 10f;
    public float distanciaMaxima3d = 70f;
    [Space] public float ejeZMinimo3d = 15f;
    public float ejeZMaximo3d = 50f;
    [Space] public float distanciaMinima2d = 10f;
    public float distanciaMaxima2d = 70f;
    [Space] public float ejeZMinimo2d = 53f;
    public float ejeZMaximo2d = 300f;
    
    
}

public class camara : MonoBehaviour
{
    public bool mapa2d;
    [HideInInspector]
    public Vector3 objetivoCamara;
    [HideInInspector]
    public GameManager gManager;
    [HideInInspector]
    public bool reset;
    [HideInInspector]
    public float vel = 5;
    [HideInInspector]
    public ejeZCamara ejeZ;
    [HideInInspector]
    public GameObject playerAlive;
    [HideInInspector]
    public GameObject player1;
    [HideInInspector]
    public GameObject player2;
    
    void Start()
    {
        Camera mCamara = gameObject.GetComponent<Camera>();
        if(mapa2d)
        {
            mCamara.fieldOfView = 10;
        }
        else
        {
            mCamara.fieldOfView = 40;
        }
        // Needs a scene object named exactly "Game Manager" with a GameManager component, or this
        // line throws.
        gManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
        gManager.miCamara = GetComponent<camara>();
        ResetPosition();
    }

    private void FixedUpdate()
    { 
        player1 = gManager.Jugadores.player1.jugador.gameObject;
        player2 = gManager.Jugadores.player2.jugador.gameObject;
        // A player with no health left is replaced by the GameManager object, so framing uses that
        // object's position instead.
        if(gManager.Jugadores.player1.jugador.EstadisticasBase.VidaActual <= 0)
        {
            player1 = gManager.gameObject;
        }
        if(gManager.Jugadores.player2.jugador.EstadisticasBase.VidaActual <= 0)
        {
            player2 = gManager.gameObject;
        }

        if(mapa2d)
        { 
            
            float distanciaEntrePlayers = Vector3.Distance(player1.transform.position, player2.transform.position);
            // With the 2D defaults, a 100-unit gap gives (100-10)/70≈1.29, then 1.29*300+53≈439,
            // which the upper limit below caps at 300.
            float resultado = (distanciaEntrePlayers - ejeZ.distanciaMinima2d) / ejeZ.distanciaMaxima2d;
            
            if(distanciaEntrePlayers > ejeZ.distanciaMinima2d)
            {
                float eZCalculo = (resultado * ejeZ.ejeZMaximo2d) + ejeZ.ejeZMinimo2d;
                if(eZCalculo <= ejeZ.ejeZMinimo2d)
                {
                    eZCalculo = ejeZ.ejeZMinimo2d;
                }
                if(eZCalculo > ejeZ.ejeZMaximo2d)
                {
                    eZCalculo = ejeZ.ejeZMaximo2d;
                }
                objetivoCamara.z = eZCalculo;
            }
            else
            {
                objetivoCamara.z = ejeZ.ejeZMinimo2d;
            }

            
        }
        else if(!mapa2d)
        {
            
            float distanciaEntrePlayers = Vector3.Distance(player1.transform.position, player2.transform.position);
            // With the 3D defaults, a 40-unit gap gives (40-10)/70≈0.43, then 0.43*50+15≈36.4,
            // which falls inside the 15 to 50 range.
            float resultado = (distanciaEntrePlayers - ejeZ.distanciaMinima3d) / ejeZ.distanciaMaxima3d;
            
            if(distanciaEntrePlayers > ejeZ.distanciaMinima3d)
            {
                float eZCalculo = (resultado * ejeZ.ejeZMaximo3d) + ejeZ.ejeZMinimo3d;
                if(eZCalculo <= ejeZ.ejeZMinimo3d)
                {
                    eZCalculo = ejeZ.ejeZMinimo3d;
                }
                if(eZCalculo > ejeZ.ejeZMaximo3d)
                {
                    eZCalculo = ejeZ.ejeZMaximo3d;
                }
                objetivoCamara.z = eZCalculo;
            }
            else
            {
                objetivoCamara.z = ejeZ.ejeZMinimo3d;
            }
        }

        objetivoCamara.x = (player1.transform.position.x + player2.transform.position.x) / 2;
        objetivoCamara.y = ((player1.transform.position.y + player2.transform.position.y) / 2) + 2;
        
      
        // z is negated to put the camera on the negative z side. Inside FixedUpdate,
        // Time.deltaTime is the fixed step, so vel 5 with a 0.02 s step covers 10% of the
        // remaining gap per step.
        transform.position = Vector3.Lerp(transform.position, new Vector3(
            objetivoCamara.x,
            objetivoCamara.y,
            -objetivoCamara.z
        ), vel * Time.deltaTime);
        
        if(reset)
        {
            reset = false;
            ResetPosition();
        }
    }

    /// <summary>
    /// When called from Start, objetivoCamara is still zero, so both objects snap to x=0, y=0 and
    /// keep their own z. The player fields are refilled in the next FixedUpdate.
    /// </summary>
    void ResetPosition()
    {
        player1 = null;
        player2 = null;
        gManager.transform.position = new Vector3(objetivoCamara.x, objetivoCamara.y, gManager.transform.position.z);
        transform.position = new Vector3(objetivoCamara.x, objetivoCamara.y, transform.position.z);
        
    }
}
