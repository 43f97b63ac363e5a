/*
 * The final exit. When the player touches it, it plays the last particle system, marks the timer
 * as won and plays the finish sound. It then stops the player and disables movement, gravity
 * flipping and layer shifting, and loads build index 11 after waittime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class lastLevel : MonoBehaviour
{
    public ParticleSystem[] particles;
    public GameObject player;
    public CharacterMovement CM;
    public GravitySwitch GS;
    public teleportTwo TP;
    public timer time;
    public AudioSource finishSound;
    public int waittime = 4;
    // Start is called before the first frame update
    void Start()
    {
        finishSound = GetComponent<AudioSource>();
    }

    void OnCollisionEnter(Collision col)
    {

        if(col.gameObject.tag == "Player")
        {
            particles[particles.Length - 1].Play();
            // Setting win freezes the countdown and ends the score writes of any time keeper that
            // reads this timer.
            time.win = true;
            finishSound.Play();
            StartCoroutine(wait());
            player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            CM.enabled = false;
            GS.enabled = false;
            TP.enabled = false;
            player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
           
        }
    }
    
    IEnumerator wait()
    {
        yield return new WaitForSeconds(waittime);
        SceneManager.LoadScene(11);
        

    }

    
}
