/*
 * When called, fills ten labels with the stored best times as minutes:seconds with two decimals;
 * timerText needs at least ten entries.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class showTime : MonoBehaviour
{
    // Start is called before the first frame update
   
    public Text[] timerText;

    void Start()
    {

        
        
    }

    // Update is called once per frame
    void Update()
    {
       

    }

    public void show()
    {
        for (int i = 0; i < 10; i ++)
        {

            // The cast comes before dividing, so minutes are whole: 125.3 gives 2, and 125.3 % 60
            // gives "5.30", shown as 2:5.30.
            string minutes = ((int)PlayerPrefs.GetFloat("High Score" + i) / 60).ToString();
            string seconds = (PlayerPrefs.GetFloat("High Score" + i) % 60).ToString("f2");
            Debug.Log("New highscore: " + PlayerPrefs.GetFloat("High Score" + i).ToString("F2"));
            timerText[i].text = "Completed in: " + minutes + ":" + seconds;

        }
    }
}
