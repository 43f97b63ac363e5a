/*
 * Escape or gamepad button 7 returns to build index 0 and resets gravity to downward, so the next
 * level starts with normal gravity even if it was flipped.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class levelMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Joystick1Button7))
        {
            SceneManager.LoadScene(0);
            Physics.gravity = new Vector3(0, -9.8f, 0);
        }
    }
}
