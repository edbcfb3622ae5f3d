/*
 * Fires one ring of bullets at Start, setting moveSpeed 3 on each bullet's ExampleBullet01.
 */
using UnityEngine;

public class ExampleDanmaku01 : MonoBehaviour
{
    public GameObject bulletPrefab;

    // Start is called before the first frame update
    void Start()
    {
        // This makes 11 bullets 36° apart; i = 10 gives 360°, the same heading as i = 0.
        for(int i = 0; i <= 10; i++)
        {
            GameObject bulletObj = Instantiate(bulletPrefab,
                transform.position, Quaternion.Euler(0.0f, 0.0f, i *36.0f));

            ExampleBullet01 bullet = bulletObj.GetComponent<ExampleBullet01>();

            bullet.moveSpeed = 3.0f;
        }
    }

    }
