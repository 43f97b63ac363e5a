/*
 * Flips world gravity between up and down on the jump key or the first gamepad button, plays the
 * attached sound, and shows whichever of the up or down indicator objects matches the new
 * direction.
 */
using UnityEngine;

public class GravitySwitch : MonoBehaviour
{
    public bool gravitySwitch;
    public GameObject up;
    public GameObject down;
    AudioClip boop;
    private AudioSource source;

    // Start is called before the first frame update
    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
            source.Play();
            gravitySwitch = !gravitySwitch;

            if (gravitySwitch == true)
            {
                up.gameObject.SetActive(true);
                down.gameObject.SetActive(false);
                // Physics.gravity is global, so the flip affects every rigidbody and stays in
                // force after a scene load unless something sets it back, as the reload scripts
                // here do.
                Physics.gravity = new Vector3(0, 9.81f, 0);
            }
            else if (gravitySwitch == false)
            {
                up.gameObject.SetActive(false);
                down.gameObject.SetActive(true);
                Physics.gravity = new Vector3(0, -9.81f, 0);
            }
        }
    }
}
