using UnityEngine;

public class dummyMove : MonoBehaviour {

    float speed = 2f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Because of the minus sign this moves along +x (rightward) at 2 units per second.
        transform.Translate(-Vector3.left * speed * Time.deltaTime);
	}
}
