/*
 * Takes one point per "DEF"-tagged trigger hit and destroys the object that hit it; after 1000
 * hits it loads the GameOver scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Damage : MonoBehaviour
{
    public int HP= 1000;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("DEF"))
        {
            HP--;
            Debug.Log("hit!");
            Destroy(collision.gameObject);

            if (HP == 0)
            {
                SceneManager.LoadScene("GameOver");
                Destroy(gameObject);
            }
        }
    }
    void Update()
    {
    }
}
