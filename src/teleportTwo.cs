/*
 * Moves this object between two depths on the Z key or gamepad button 2. It toggles Front and
 * plays a separate clip for each direction: true puts z at -1, and false puts it at -4.
 */
using UnityEngine;

public class teleportTwo : MonoBehaviour
{
    // Start is called before the first frame update
    public AudioClip frontSound;
    public AudioClip backSound;
    AudioSource source;
    public GameObject Player;
    public bool Front;
    void Start()
    {
        // Player is looked up once by the exact object name, which replaces any value set in the
        // Inspector.
        Player = GameObject.Find("Player");
        source = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.Joystick1Button2))
        {
            Front = !Front;
            
            if (Front)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, -1);
                source.PlayOneShot(frontSound);
            }
            else if(!Front)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, -4);  
                source.PlayOneShot(backSound);
            }
        }
    }
}
