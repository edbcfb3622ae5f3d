/*
 * Each trigger hit from an "ABC"-tagged object costs one HP; at exactly 0 the whole hierarchy
 * under this object's root is destroyed.
 */
using UnityEngine;

public class EnemyThatDisappearsByAttack02 : MonoBehaviour
{
    public int HP = 10;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("ABC"))
        {
            HP--;
            if (HP == 0)
            {
                Destroy(transform.root.gameObject);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
