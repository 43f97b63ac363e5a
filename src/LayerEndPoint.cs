/*
 * Once the linked teleportTwo component is disabled, pins front to z -4 and back to z -1 at this
 * object's x and y every frame; either may be left unset.
 */
using UnityEngine;

public class LayerEndPoint : MonoBehaviour
{
    public teleportTwo tp;
    public GameObject front;
    public GameObject back;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(!tp.enabled)
        {
            if(front != null)
            {
                front.transform.position = new Vector3(transform.position.x, transform.position.y, -4);
            }
            if(back != null)
            {
                back.transform.position = new Vector3(transform.position.x, transform.position.y, -1);
            }
        }
    }
}
