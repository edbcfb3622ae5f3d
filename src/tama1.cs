/*
 * Moves up its local y axis at 6 units per second and is destroyed on touching an "Enemy"-tagged
 * object, or after 5 seconds.
 */
using UnityEngine;

public class tama1 : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, 6f * Time.deltaTime, 0);
    }

    private void OnTriggerEnter2D (Collider2D other) {
        if (other.gameObject.CompareTag("Enemy")) {
            Destroy(this.gameObject);
        }
    }
    void Start()
    {
        Destroy(this.gameObject, 5f);
    }
}
