using UnityEngine;

public class Bullet1 : MonoBehaviour
{
    public float rotateSpeed;

    public float moveSpeed;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 3.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // Travels along local x; rotateSpeed in degrees per second curves it.
        transform.Translate(moveSpeed * Time.deltaTime, 0.0f, 0.0f);

        transform.Rotate(0.0f, 0.0f, rotateSpeed * Time.deltaTime);
    }
}
