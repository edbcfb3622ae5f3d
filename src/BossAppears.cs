using UnityEngine;

public class BossAppears : MonoBehaviour
{
    private float interval;

    // Start is called before the first frame update
    void Start()
    {
        interval = 10.0f;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        // After 10 seconds this runs every frame, so the boss stays pinned at (0, 3, 0).
        if (time >interval) {
            Boss.transform.position = new Vector3(0.0f, 3.0f, 0.0f);
        }
    }
    public GameObject Boss;
     private float time;
}
