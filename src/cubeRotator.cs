/*
 * Spins the object at the x, y and z rates set in the Inspector, in degrees per second about its
 * local axes.
 */
using UnityEngine;

public class cubeRotator : MonoBehaviour
{
    public int x;
    public int y;
    public int z;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(new Vector3(x, y, z) * Time.deltaTime);
        
    }
}
