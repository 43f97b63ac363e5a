/*
 * Each frame, pulls the rigidbody toward magnet with a force proportional to the distance, so the
 * pull weakens as it closes in and is zero on contact.
 */
using UnityEngine;

public class MagneticPull : MonoBehaviour
{
   
    // Start is called before the first frame update
    public GameObject magnet;
    public float factor = 10f;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Rigidbody>().AddForce((magnet.transform.position - transform.position)*factor*Time.smoothDeltaTime);
    }
}
