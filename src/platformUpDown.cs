/*
 * Reverses direction when world y rises above rightLimit or falls below leftLimit, and each frame
 * translates along local right by speed times that direction.
 */
using UnityEngine;

public class platformUpDown : MonoBehaviour
{
    public float rightLimit = -1;
    public float leftLimit = -5;
    public float speed = 2;
       private int direction = 1;

    // Update is called once per frame
    void Update()
    {
        if(transform.position.y > rightLimit)
        {
            direction = -1;
        }
        else if(transform.position.y < leftLimit)
        {
            direction = 1;
        }
        transform.Translate(Vector3.right * direction * speed * Time.deltaTime); 
    }
}
