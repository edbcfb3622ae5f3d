using UnityEngine;

public class ExampleBullet01 : MonoBehaviour
{
    public float rotateSpeed;

    public float moveSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // Lifetime is fixed at 3 seconds.
        Destroy(gameObject, 3.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along local x while turning, so a nonzero rotateSpeed curves the path.
        transform.Translate(moveSpeed * Time.deltaTime, 0.0f, 0.0f);

        transform.Rotate(0.0f ,0.0f, rotateSpeed * Time.deltaTime);
    }
}
