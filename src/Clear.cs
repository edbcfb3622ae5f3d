using UnityEngine;
using UnityEngine.SceneManagement;

public class Clear : MonoBehaviour
{
    private GameObject[] enemyObjects;

    // Update is called once per frame
     void Update()
    {
        // Checked every frame; any frame with no "Enemy"-tagged object loads GameClear, including
        // before the first spawn.
        enemyObjects = GameObject.FindGameObjectsWithTag("Enemy");
        print(this.enemyObjects.Length);
        if(enemyObjects.Length == 0)
        {
            SceneManager.LoadScene("GameClear");
        }
    }
}
