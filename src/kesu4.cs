using UnityEngine;

public class kesu4 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes this object 8 seconds after it starts.
        Destroy(gameObject, 8.0f);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
