using UnityEngine;

public class EnemyGoesDown02 : MonoBehaviour
{
    private Vector3 pos;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Per-frame step: at 60 fps, 0.003 gives 0.18 units per second.
        transform.Translate(0, -0.003f, 0.0f);

    }
}
