/*
 * Times the current level and keeps a best time per level in PlayerPrefs. Each frame while the
 * linked timer has not set win, it writes the elapsed seconds to a ScoreN key chosen by scene
 * name. Once win is set the writes stop, which freezes the final time. On win frames each ScoreN
 * is copied to High ScoreN when it is lower and positive. The menus read the High ScoreN keys to
 * show these times.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TimeKeeper : MonoBehaviour
{
    /// <summary>
    /// Must be assigned, because CalculateScore reads its win flag every frame.
    /// </summary>
    public timer score;
    private float startTime;
    private Scene currentScene;
    private string sceneName;

    // Start is called before the first frame update
    void Start()
    {

        // This is near zero in Start, so scores come out as roughly seconds since the level
        // loaded.
        startTime = Time.timeSinceLevelLoad;
        currentScene = SceneManager.GetActiveScene();
        sceneName = currentScene.name;
        // A level left before its win keeps its partial ScoreN; clearing them here lets a win
        // copy only this level's time.
        for (int slot = 0; slot < 10; slot++) PlayerPrefs.SetFloat("Score" + slot, 0);
        
        Debug.Log("Old Highscore0: " + PlayerPrefs.GetFloat("High Score0").ToString("F2"));
        Debug.Log("Old Highscore1: " + PlayerPrefs.GetFloat("High Score1").ToString("F2"));

    }

    // Update is called once per frame
    void Update()
    {
        CalculateScore();
    }
    /// <summary>
    /// Runs every frame, so timing and best-time updates need no separate finish call.
    /// </summary>
    void CalculateScore()
    {
        if (!score.win)
        {
            // Scene names map to slots 0–9 and must match exactly, including spaces and case; for
            // example, Scene6 writes Score1 and scene8 writes Score9. A scene with any other name
            // records nothing.
            if (sceneName == "Shift_Scene_03_V1")
            {
                // For example, reaching the exit 83.2 s after load leaves 83.2 in Score0.
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score0", elapsed);
            }

            if (sceneName == "Scene6")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score1", elapsed);
            }

            if (sceneName == "Scene 4")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score2", elapsed);
            }

            if (sceneName == "Shift_Scene_04_V1")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score3", elapsed);
            }

            if (sceneName == "Scene7")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score4", elapsed);
            }
            if (sceneName == "Scene 9")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score5", elapsed);
            }

            if (sceneName == "Shift_Scene_9.5_V1")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score6", elapsed);
            }

           if (sceneName == "Shift_Scene_10_V2")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score7", elapsed);
            }

           if (sceneName == "Scene 11_02")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score8", elapsed);
            }

            if (sceneName == "scene8")
            {
                float elapsed = Time.timeSinceLevelLoad - startTime;
                PlayerPrefs.SetFloat("Score9", elapsed);
            }

        }

        // A missing key reads as 0, so no positive score can beat an unseeded High Score; the
        // reset button seeds each one with 600. For example, Score0 72.5 against High Score0 90
        // sets High Score0 to 72.5.
        if (PlayerPrefs.GetFloat("Score0") < PlayerPrefs.GetFloat("High Score0") && score.win && PlayerPrefs.GetFloat("Score0") > 0)
        {

            PlayerPrefs.SetFloat("High Score0", PlayerPrefs.GetFloat("Score0"));

        }

        // Each block compares only its own pair of keys, so slot numbers must match the scene
        // mapping above.
        if (PlayerPrefs.GetFloat("Score1") < PlayerPrefs.GetFloat("High Score1") && score.win && PlayerPrefs.GetFloat("Score1") > 0)
        {

            PlayerPrefs.SetFloat("High Score1", PlayerPrefs.GetFloat("Score1"));

        }

        if (PlayerPrefs.GetFloat("Score2") < PlayerPrefs.GetFloat("High Score2") && score.win && PlayerPrefs.GetFloat("Score2") > 0)
        {

            PlayerPrefs.SetFloat("High Score2", PlayerPrefs.GetFloat("Score2"));

        }

        if (PlayerPrefs.GetFloat("Score3") < PlayerPrefs.GetFloat("High Score3") && score.win && PlayerPrefs.GetFloat("Score3") > 0)
        {

            PlayerPrefs.SetFloat("High Score3", PlayerPrefs.GetFloat("Score3"));

        }

        if (PlayerPrefs.GetFloat("Score4") < PlayerPrefs.GetFloat("High Score4") && score.win && PlayerPrefs.GetFloat("Score4") > 0)
        {

            PlayerPrefs.SetFloat("High Score4", PlayerPrefs.GetFloat("Score4"));

        }

        if (PlayerPrefs.GetFloat("Score5") < PlayerPrefs.GetFloat("High Score5") && score.win && PlayerPrefs.GetFloat("Score5") > 0)
        {

            PlayerPrefs.SetFloat("High Score5", PlayerPrefs.GetFloat("Score5"));

        }

        if (PlayerPrefs.GetFloat("Score6") < PlayerPrefs.GetFloat("High Score6") && score.win && PlayerPrefs.GetFloat("Score6") > 0)
        {

            PlayerPrefs.SetFloat("High Score6", PlayerPrefs.GetFloat("Score6"));

        }

        if (PlayerPrefs.GetFloat("Score7") < PlayerPrefs.GetFloat("High Score7") && score.win && PlayerPrefs.GetFloat("Score7") > 0)
        {

            PlayerPrefs.SetFloat("High Score7", PlayerPrefs.GetFloat("Score7"));

        }

        if (PlayerPrefs.GetFloat("Score8") < PlayerPrefs.GetFloat("High Score8") && score.win && PlayerPrefs.GetFloat("Score8") > 0)
        {

            PlayerPrefs.SetFloat("High Score8", PlayerPrefs.GetFloat("Score8"));

        }

        if (PlayerPrefs.GetFloat("Score9") < PlayerPrefs.GetFloat("High Score9") && score.win && PlayerPrefs.GetFloat("Score9") > 0)
        {

            PlayerPrefs.SetFloat("High Score9", PlayerPrefs.GetFloat("Score9"));

        }



    }
}
