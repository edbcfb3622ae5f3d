using UnityEngine;

public class EnemyGoesDown04 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // At 60 fps, 0.006 per frame is 0.36 units per second.
        transform.Translate(0, -0.006f, 0.0f);

    }
}
