/*
 * For a level with a single pickup, touching an object tagged "Pick Up" plays the sound, hides the
 * pickup, shows the particle object and enables the exit collider at once.
 */
using UnityEngine;

public class onePickUp : MonoBehaviour
{
    public Collider win;
    public ParticleSystem particle;
    public AudioSource pickup;
    
     
    // Start is called before the first frame update
    void Start()
    {
        pickup = GetComponent<AudioSource>();
    }
    
   

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Pick Up"))
        {
            pickup.Play();
            other.gameObject.SetActive(false);
            particle.gameObject.SetActive(true);
            win.GetComponent<Collider>().enabled = true;
        }
    }
}
