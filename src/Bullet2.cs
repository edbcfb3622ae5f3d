/*
 * Moves along its local x axis at moveSpeed units per second while spinning at rotateSpeed degrees
 * per second; removed after 3 seconds.
 */
using UnityEngine;

public class Bullet2 : MonoBehaviour
{
    public float rotateSpeed;

    public float moveSpeed;

    void Start()
    {
        Destroy(gameObject, 3.0f);
    }

    void Update()
    {
        transform.Translate(moveSpeed * Time.deltaTime, 0.0f, 0.0f);

        transform.Rotate(0.0f, 0.0f, rotateSpeed * Time.deltaTime);
    }
}
