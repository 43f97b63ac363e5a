/*
 * Fills ten menu labels with the stored best time per level as minutes:seconds, then keeps one
 * copy of itself across scene loads, tracked by the Keeper tag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GetTime : MonoBehaviour
{
    public Text[] timerText;
    Scene currentScene;

    // Start is called before the first frame update
    void Start()
    {

        for (int i = 0; i < 10; i ++)
        {
            Debug.Log("MENU");
            // The value is cast before dividing, so minutes are whole: 75.5 gives "1", and 75.5 %
            // 60 gives "15.50", shown as 1:15.50.
            string minutes = ((int)PlayerPrefs.GetFloat("High Score" + i) / 60).ToString();
            string seconds = (PlayerPrefs.GetFloat("High Score" + i) % 60).ToString("f2");
            Debug.Log("New highscore: " + PlayerPrefs.GetFloat("High Score" + i).ToString("F2"));
            timerText[i].text = "Completed in: " + minutes + ":" + seconds;

        }
        currentScene = SceneManager.GetActiveScene();

        GameObject[] keepers = GameObject.FindGameObjectsWithTag("Keeper");
        // More than one Keeper means an earlier copy survived a scene load, so this one is
        // destroyed.
        if (keepers.Length > 1){
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
