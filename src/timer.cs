/*
 * Runs the level countdown. Each frame it shows maxTime minus the seconds since load, and it
 * switches to a large seconds-only display for the last five seconds. At zero it plays the death
 * sound and reloads the level after waittime. Setting win from outside freezes the display, and
 * kill stops updates by setting complete.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class timer : MonoBehaviour
{
    public Text timerText;
    public Text bigTimerText;
    public Image box;
    public float maxTime;
    bool complete = false;
    private AudioSource source;
    public AudioClip deathSound;
    public Collision player;
    public bool win = false;
    public float waittime = 2;

    // Start is called before the first frame update
    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once kill has run, nothing below runs again, so the death sound and reload start only
        // once.
        if (complete)
        {
            return;
        }
        if(win == false)
        {
            // With maxTime 90 at 30.5 s since load, this gives 59.5, shown as "0:59.50".
            float currentTime = maxTime - Time.timeSinceLevelLoad;
            string minutes = ((int)currentTime / 60).ToString();
            string seconds = (currentTime % 60).ToString("f2");


            timerText.text = minutes + ":" + seconds;
            if (currentTime <= 5)
            {
                seconds = (currentTime % 60).ToString("f2");
                bigTimerText.text = seconds;
                this.bigTimerText.gameObject.SetActive(true);
                timerText.enabled = false;
                box.enabled = false;

            }


            if (currentTime <= 0)
            {

                kill();
                // This is written after kill, in the same frame, so the message replaces the last
                // countdown digits.
                bigTimerText.text = "Try again!";
            }

        }
    }

    


    public void kill()
    {
        complete = true;
        source.PlayOneShot(deathSound);
        StartCoroutine(wait());


    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(waittime);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // This runs after the load call, so the reloaded level starts with downward gravity even
        // if it was flipped.
        Physics.gravity = new Vector3(0, -9.8f, 0);
    }
}
