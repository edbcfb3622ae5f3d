/*
 * Each trigger hit from an "ABC"-tagged object costs one HP; at exactly 0 only this object itself
 * is destroyed.
 */
using UnityEngine;

public class EnemyThatDisappearsByAttack01 : MonoBehaviour
{
    public int HP = 10;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("ABC"))
        {
            HP--;
            if (HP == 0)
            {
                Destroy(gameObject);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
