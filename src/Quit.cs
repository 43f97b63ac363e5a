/*
 * A button handler that closes the application; in the editor the call does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Quit : MonoBehaviour
{
    public void quit()
    {
        Application.Quit();
    }
}
