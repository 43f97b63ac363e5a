/*
 * Counts the pickups this trigger touches. Each pickup hides itself, plays the sound and restarts
 * the particle effect at a size set by progress. When count equals total, the effect turns green
 * and the exit collider is enabled.
 */
using UnityEngine;

public class playerPickUp : MonoBehaviour
{
    public float total;
    float count, i;
    public Collider win;
    public ParticleSystem particle;
    public AudioSource pickup;
    void Start()
    {
        pickup = GetComponent<AudioSource>();

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Pick Up"))
        {
            pickup.Play();
            other.gameObject.SetActive(false);
            if(count == i){
                // Both operands are floats, so the result is fractional: with total 5, the third
                // pickup gives 2 / 5 = 0.4.
                var percentage = count / total;               
                particle.Play();
                var size = particle.sizeOverLifetime;
                var curve = new AnimationCurve(new Keyframe(0, 0.1f), new Keyframe(0.75f, 1));
                size.size = new ParticleSystem.MinMaxCurve(percentage, curve);
            }
            count++;
            Debug.Log(count);
            i++;
        }

        // Exact float equality holds because count only grows in steps of 1 and total is a whole
        // number set in the Inspector.
        if(count == total)
        {
            var main = particle.main;
            main.startColor = new Color(0,1,0,1); 
            win.GetComponent<Collider>().enabled = true;
            
        }
    }
}
