using UnityEngine;

public class EnemyGoesDown03 : MonoBehaviour
{
    private Vector3 pos;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // At 60 fps, 0.0002 per frame is 0.012 units per second.
        transform.Translate(0, -0.0002f, 0.0f);

    }
}
