using UnityEngine;



public class spike : MonoBehaviour {
    public GameObject player;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnCollisionEnter(Collision collision)
    {
        // Any collision at all deactivates the player, whatever object hits the spike.
        player.SetActive(false);
    }
}
