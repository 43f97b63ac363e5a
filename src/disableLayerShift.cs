/*
 * Counts the pickups this trigger touches and restarts a particle effect sized by progress. When
 * count reaches total, it turns the effect green and enables the exit collider. When count reaches
 * picks, it disables the listed teleportTwo components so layer shifting stops.
 */
using UnityEngine;

public class disableLayerShift : MonoBehaviour
{
    public teleportTwo[] tp;
    int amount;
    public float total;
    public int picks;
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
                // The ratio is taken before the increment: with total 4, the first pickup gives 0
                // and the second gives 0.25.
                var percentage = count / total;               
                particle.Play();
                var size = particle.sizeOverLifetime;
                var curve = new AnimationCurve(new Keyframe(0, 0.1f), new Keyframe(0.75f, 1));
                size.size = new ParticleSystem.MinMaxCurve(percentage, curve);
            }
            count++;
            i++;
        }

        if(count == total)
        {
            var main = particle.main;
            main.startColor = new Color(0,1,0,1); 
            win.GetComponent<Collider>().enabled = true;
            
        }

        if(count >= picks)
        {
            // Indices 0 through picks are touched, so tp needs at least picks + 1 entries; amount
            // keeps its value, so later entries skip the loop.
            while(amount <= picks)
            {
                tp[amount].enabled = false;
                amount ++;
            }
            
        }
    }
}
