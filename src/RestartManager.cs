using UnityEngine;
using UnityEngine.SceneManagement;
public class RestartManager :MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // The "Alice" scene must be in the build settings to load.
            SceneManager.LoadScene("Alice");
        }
    }
}
