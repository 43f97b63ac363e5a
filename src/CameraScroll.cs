/*
 * Treats the camera's starting world position as an offset, then each physics step places it at
 * the target's position plus that offset and turns it to face the target.
 */
using UnityEngine;

public class CameraScroll : MonoBehaviour {

    public GameObject target;
    private Vector3 positionOffset = Vector3.zero;

    // Start is called before the first frame update
    void Start() {
        positionOffset = transform.position;
    }

    void FixedUpdate() {
        if(target != null) {
            transform.LookAt(target.transform);
            transform.position = target.transform.position + positionOffset;
        }
    }
}
