using UnityEngine;

public class kesu3 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes this object 5 seconds after it starts.
        Destroy(gameObject, 5.0f);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
