using UnityEngine;

public class EnemyThatDisappearsOverTime04 : MonoBehaviour
{
    public float timer = 20f;

    // Start is called before the first frame update
    void Start()
    {
        // Removed 20 seconds after Start unless the Inspector sets timer.
        Destroy(gameObject, timer);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
