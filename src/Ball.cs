using UnityEngine;

public class Ball : MonoBehaviour {
    // True from a collision until the ball leaves it.
    public bool grounded;

    void OnCollisionEnter(Collision collision) {
        grounded = true;
    }

    void OnCollisionExit(Collision collision) {
        grounded = false;
    }
}
