/*
 * Acts as a deadly hole. A Player collision plays the sound, destroys the player and reloads the
 * active scene after waittime seconds; a Dummy is only destroyed, with sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HoleDeath : MonoBehaviour
{
    public AudioSource source;
    public int waittime = 2;
    // Start is called before the first frame update
    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Player")
        {
            source.Play();
            Destroy(col.gameObject);
            StartCoroutine(wait());
            
        }
        if(col.gameObject.tag == "Dummy")
        {   
            source.Play();
            Destroy(col.gameObject);
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(waittime);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // LoadScene takes effect only at the end of the frame, so this line still runs and the
        // reloaded level starts with normal downward gravity.
        Physics.gravity = new Vector3(0, -9.8f, 0);
    }
}
