using UnityEngine;

public class EnemyThatDisappearsOverTime01 : MonoBehaviour
{
    public float timer = 10.0f;

    // Start is called before the first frame update
    void Start()
    {
        // timer is read only here; later changes have no effect.
        Destroy(gameObject, timer);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
