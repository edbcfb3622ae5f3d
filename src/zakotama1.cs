/*
 * Moves along its local y at moveSpeed, default -2, turning at rotateSpeed so its path curves, and
 * is destroyed on touching an "Alice"-tagged object.
 */
using UnityEngine;

public class zakotama1: MonoBehaviour
{
    public float moveSpeed = -2.0f;
    public float rotateSpeed;

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0,moveSpeed * Time.deltaTime,0);

        transform.Rotate(0.0f,0.0f, rotateSpeed * Time.deltaTime);
    }

    void Start()
    {

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Alice"))
        {
            Destroy(this.gameObject);
        }
    }
}
