/*
 * Destroys any object tagged Player that collides with this one; no sound, reload or gravity reset
 * follows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeathForDummy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
        void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Player")
        {
            
            Destroy(col.gameObject);
        }
    }
}
