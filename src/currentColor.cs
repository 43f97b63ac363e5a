/*
 * Each frame, picks the renderer's material by depth: z of -1 gives backMaterial, z of -4 gives
 * frontMaterial, and any other z keeps the current material.
 */
using UnityEngine;

public class currentColor : MonoBehaviour {
    Vector3 currPosition;
    Vector3 back;
    Vector3 front;
    Renderer rend;
    public Material backMaterial;
    public Material frontMaterial;

    // Start is called before the first frame update
    void Start() {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update() {
        currPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        back = new Vector3(transform.position.x, transform.position.y, -1);
        front = new Vector3(transform.position.x, transform.position.y, -4);
        // Unity's Vector3 equality allows only tiny float error, so z must sit almost exactly on
        // -1 or -4 to switch.
        if (currPosition == back){
            rend.material = backMaterial;
        }
        else if (currPosition == front){
            rend.material = frontMaterial;
        }
    }
}
