using UnityEngine;

[System.Serializable]
public class map
{
    /// <summary>
    /// Stored as an int, not as a scene name or prefab reference.
    /// </summary>
    public int escenaPrefab;
}
public class mapMenuSelection : MonoBehaviour
{
    public map mapa;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    
}
