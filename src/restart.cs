using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class restart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The R key and pad buttons 4 and 5 all reload the current scene.
		if(Input.GetKeyDown(KeyCode.R) || Input.GetKeyDown(KeyCode.Joystick1Button5) || Input.GetKeyDown(KeyCode.Joystick1Button4))
        {
            int scene = SceneManager.GetActiveScene().buildIndex;
            SceneManager.LoadScene(scene);
            // Gravity is global physics state, so it is set back to straight down whenever the
            // scene restarts.
            Physics.gravity = new Vector3(0, -9.8f, 0);
        }
	}
}
