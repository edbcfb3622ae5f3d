/*
 * Moves the object each frame from the arrow or WASD keys at speed units per second, or at speed
 * times shiftSpeed while Left Shift is held.
 */
using UnityEngine;

public class idou : MonoBehaviour
{
    public float speed = 1.0f;
    public float shiftSpeed = 5.0f;
    public float currentSpeed;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.LeftShift))
        {
            // With the default values, 1 × 5 gives 5 units per second.
            currentSpeed = speed * shiftSpeed;
        }
        else
        {
            currentSpeed = speed;
        }

        if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
        {
            // Movement uses the object's own up and right axes; two keys at once add, making
            // diagonals about 1.41 times faster, and opposite keys cancel.
            transform.position += transform.up * currentSpeed * Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S))
        {
            transform.position -= transform.up * currentSpeed * Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
        {
            transform.position += transform.right * currentSpeed * Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
        {
            transform.position -= transform.right * currentSpeed * Time.deltaTime;
        }
    }
}
