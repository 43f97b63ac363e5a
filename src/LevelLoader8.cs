/*
 * Loads scene build index 8 waittime seconds after button_click, then restores downward gravity.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class LevelLoader8 : MonoBehaviour
{

    public float waittime = 0.6f;

    public void button_click()
    {
        StartCoroutine(wait());
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(waittime);
        SceneManager.LoadScene(sceneBuildIndex: 8);
        // Physics.gravity is shared across scenes, so it is reset explicitly.
        Physics.gravity = new Vector3(0, -9.8f, 0);
    }
}
