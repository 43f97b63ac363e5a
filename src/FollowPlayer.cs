/*
 * After all Update calls each frame, sets this object's world rotation back to zero so it never
 * stays rotated.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      
    }

    void LateUpdate()
    {    
        transform.eulerAngles = new Vector3(0,0,0);
    }
}
