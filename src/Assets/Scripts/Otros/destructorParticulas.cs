using UnityEngine;

public class destructorParticulas : MonoBehaviour
{
    public float tiempo;


    // Update is called once per frame
    void Update()
    {
        // A tiempo of zero or below destroys the object on its first Update.
        tiempo -= Time.deltaTime;
        if(tiempo <= 0)
        {
            Destroy(gameObject);
        }
    }
}
