/*
 * A button handler that loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextScene : MonoBehaviour
{
    public void button_click()
    {
        SceneManager.LoadScene(1);
    }
}
