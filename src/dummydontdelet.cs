using UnityEngine;

/// <summary>
/// No behaviour is defined in this class.
/// </summary>
public class dummydontdelet : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("Respawn");
        // More than one Respawn-tagged object means a copy already survives, so this one is
        // destroyed to keep a single instance.
        if(objs.Length >1)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);

	}

	// Update is called once per frame
	void Update () {
		
	}
}
