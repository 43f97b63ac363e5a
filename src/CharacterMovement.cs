/*
 * Each physics step, pushes the attached rigidbody sideways with a force equal to the horizontal
 * input axis times speed.
 */
using UnityEngine;


public class CharacterMovement : MonoBehaviour {

    Rigidbody rb;
    public float speed = 5f;
    public bool facingRight = true;
    public float maxSpeed = 10f;

    // Start is called before the first frame update
    void Start() {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update() {

    }
    
    private void OnCollisionStay() {

    }

    void FixedUpdate() {
        float horizontal = Input.GetAxis("Horizontal");
        Vector3 direction = new Vector3(horizontal, 0);
        // Force accumulates, so the body keeps speeding up while input is held; an axis value of
        // -1 with speed 5 pushes with (-5, 0, 0).
        rb.AddForce(direction * speed);
    }
}
