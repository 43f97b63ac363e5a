/*
 * Removes this wall waittime seconds after the player touches it; each further Player contact
 * starts another timer, and destroying the object ends them all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class disableWall : MonoBehaviour
{
    public float waittime = 2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Player")
        {
            StartCoroutine(wait());
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(waittime);
        Destroy(gameObject);
    }
}
