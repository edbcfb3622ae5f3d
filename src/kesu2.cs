using UnityEngine;

public class kesu2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes this object 3 seconds after it starts.
        Destroy(gameObject, 3.0f);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
