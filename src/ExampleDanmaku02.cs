/*
 * Fires a spiral of 145 bullets, one every 0.1 s, each turned 10° further, with moveSpeed 3 and
 * rotateSpeed -45.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExampleDanmaku02 : MonoBehaviour
{
    public GameObject bulletPrefab;

    void Start()
    {
        // The coroutine is started by name, so renaming Shot without changing this string stops it
        // from running.
        StartCoroutine("Shot");
    }

    IEnumerator Shot()
    {
        for (int i = 0; i <= 144; i++)
        {
            GameObject bulletObj = Instantiate(bulletPrefab,
                transform.position, Quaternion.Euler(0.0f, 0.0f, i * 10.0f));

            ExampleBullet01 bullet = bulletObj.GetComponent<ExampleBullet01>();
            bullet.moveSpeed = 3.0f;
            bullet.rotateSpeed = -45.0f;

            yield return new WaitForSeconds(0.1f);
        }
    }
}
