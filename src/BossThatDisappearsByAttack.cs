/*
 * Counts hits from trigger colliders tagged "ABC" and destroys this object when the count drops
 * from 100 to exactly 0.
 */
using UnityEngine;

public class BossThatDisappearsByAttack : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
     
        if (collision.gameObject.CompareTag("ABC")) //当たり判定のオブジェクトに設定した名前と比較
        {
            HP--;
            if(HP == 0)
            {
                Destroy(gameObject);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
    public int HP = 100;
}
