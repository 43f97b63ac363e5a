/*
 * When the Player-tagged object collides with this object, it ends the level. It plays the last
 * particle system and the finish sound, sets time.win, stops the player and disables CM, GS and
 * TP. After waittime seconds, it loads the next build index and resets gravity downward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class nextLevel : MonoBehaviour
{
    public ParticleSystem[] particles;
    public GameObject player;

    public CharacterMovement CM;
    public GravitySwitch GS;
    public teleportTwo TP;

    public timer time;

    public AudioSource finishSound;

    public int waittime = 4;
    void Start()
    {
        // Overwrites any inspector-assigned finishSound with this object's AudioSource.
        finishSound = GetComponent<AudioSource>();
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Player")
        {
            // Plays only the final element of particles.
            particles[particles.Length - 1].Play();
            time.win = true;
            finishSound.Play();
            // The coroutine runs on this object, so the delay continues while the player's
            // components are disabled.
            StartCoroutine(wait());

            player.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);

            CM.enabled = false;
            GS.enabled = false;
            TP.enabled = false;
            player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(waittime);
        int currentIndex = SceneManager.GetActiveScene().buildIndex;
        // For example, from build index 3 this loads scene 4.
        SceneManager.LoadScene(sceneBuildIndex: currentIndex + 1);
        Physics.gravity = new Vector3(0, -9.8f, 0);
    }
}
