using UnityEngine;

public class EnemyThatDisappearsOverTime03 : MonoBehaviour
{
    public float timer = 9.85f;

    // Start is called before the first frame update
    void Start()
    {
        // Lives 9.85 s by default; timer is read only here.
        Destroy(gameObject, timer);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
