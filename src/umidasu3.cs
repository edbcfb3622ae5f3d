using UnityEngine;

public class umidasu3 : MonoBehaviour
{
    public GameObject zakodama3;

    // Start is called before the first frame update
    void Start()
    {
        // s runs 0 to 6: seven bullets at 60° steps, the last at 360°.
        for (int s = 0; s <= 6; s++)
        {
            Instantiate(zakodama3, transform.position, Quaternion.Euler(0.0f, 0.0f, 60.0f * s));
        }
        Destroy(gameObject, 6.0f);
    }
}
