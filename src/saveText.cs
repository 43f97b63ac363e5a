/*
 * Keeps one canvas across scenes. Escape or gamepad button 7 shows Canvasorg, and the onClick
 * button hides it again after waittime seconds. A single copy is kept by checking the Portal tag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class saveText : MonoBehaviour
{
    private UnityEngine.SceneManagement.Scene currentScene;

    public Canvas Canvasorg;
    public float waittime = 1;

    // Start is called before the first frame update
    void Start()
    {

        GameObject[] portalObjects = GameObject.FindGameObjectsWithTag("Portal");

        // A second Portal-tagged object means a copy already persisted, so this one is removed.
        if (portalObjects.Length > 1)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Joystick1Button7))
        {
            Canvasorg.enabled = true;

        }

    }

    public void onClick()
    {
        StartCoroutine(wait());
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(waittime);
        Canvasorg.enabled = false;
    }
}
