using UnityEngine;
using UnityEngine.SceneManagement;

public class Clear : MonoBehaviour
{
    private GameObject[] enemyObjects;

    // Update is called once per frame
     void Update()
    {
        // Checked every frame; a frame with no "Enemy"-tagged object loads GameClear, once the stage
        // timeline, if the scene has one, has placed all of its enemies.
        enemyObjects = GameObject.FindGameObjectsWithTag("Enemy");
        ZakoTekiGenerator timeline = FindObjectOfType<ZakoTekiGenerator>();
        print(this.enemyObjects.Length);
        if(enemyObjects.Length == 0 && (timeline == null || timeline.finished))
        {
            SceneManager.LoadScene("GameClear");
        }
    }
}
