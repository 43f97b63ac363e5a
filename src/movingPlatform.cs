/*
 * Patrols the object along x between leftLimit and rightLimit at speed units per second, turning
 * back only after it passes a limit, so it can overshoot by one frame's step.
 */
using UnityEngine;

public class movingPlatform : MonoBehaviour
{
    public float rightLimit = -1;
    public float leftLimit = -5;
    public float speed = 2;
       private int direction = 1;

    // Update is called once per frame
    void Update()
    {
        if(transform.position.x > rightLimit)
        {
            direction = -1;
        }
        else if(transform.position.x < leftLimit)
        {
            direction = 1;
        }
        transform.Translate(Vector3.right * direction * speed * Time.deltaTime); 
    }
}
