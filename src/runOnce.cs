/*
 * A reset button handler that wipes every PlayerPrefs key, then seeds all ten best-time slots with
 * 600 seconds so that any real completion beats them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class runOnce : MonoBehaviour
{
    void Awake()
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void onClick()
    {
        // This also drops the ScoreN keys, which read as 0 until a level writes them again.
        PlayerPrefs.DeleteAll();
        // 600 seconds shows as 10:00.00 in the menus.
        PlayerPrefs.SetFloat("High Score0", 600);
        PlayerPrefs.SetFloat("High Score1", 600);
        PlayerPrefs.SetFloat("High Score2", 600);
        PlayerPrefs.SetFloat("High Score3", 600);
        PlayerPrefs.SetFloat("High Score4", 600);
        PlayerPrefs.SetFloat("High Score5", 600);
        PlayerPrefs.SetFloat("High Score6", 600);
        PlayerPrefs.SetFloat("High Score7", 600);
        PlayerPrefs.SetFloat("High Score8", 600);
        PlayerPrefs.SetFloat("High Score9", 600);
    }
}
