/*
 * Removes this object as soon as it collides with anything tagged Portal.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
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
        if(col.gameObject.tag == "Portal")
        {
            Destroy(this.gameObject);
        }
    }
}
