/*
 * Makes world gravity sideways: Start sets it along negative x, and each X key press flips it
 * between negative and positive x.
 */
using UnityEngine;

public class horizontalShift : MonoBehaviour
{
    /// <summary>
    /// When true after a toggle, gravity points along positive x.
    /// </summary>
    public bool gravitySwitch;

    // Use this for initialization
    void Start()
    {
        UnityEngine.Physics.gravity = new Vector3(-9.8f, 0, 0);

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.X))
        {
            gravitySwitch = !gravitySwitch;

            // Checked after the toggle, so the first press moves gravity from -x to +x.
            if (gravitySwitch == true)
            {
                Physics.gravity = new Vector3(9.8f, 0,0);
            }
            else if (gravitySwitch == false)
            {
                Physics.gravity = new Vector3(-9.8f, 0,0);
            }
        }
    }
}
