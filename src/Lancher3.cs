/*
 * Runs five rounds from Start, which Unity treats as a coroutine: a ring of bullets curving one
 * way, a ring curving the other way 0.5 s later, then a 2 s pause, about 12.5 s in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lancher3 : MonoBehaviour
{
    public GameObject prefab;

    // Start is called before the first frame update
    IEnumerator Start()
    {
        for (int i = 0; i < 5; i++)
        {
            // s runs 0 to 20, giving 21 bullets 18° apart; s = 20 lands on 360°, the heading of s
            // = 0.
            for (int s = 0;s <= 20; s++)
            {
                zakotama1 bullet = Instantiate(prefab, transform.position,
                    Quaternion.Euler(0.0f, 0.0f, 18.0f * s)).GetComponent<zakotama1>();
                bullet.moveSpeed = 4.0f;
                bullet.rotateSpeed = 50.0f;
            }
            yield return new WaitForSeconds(0.5f);

            for (int s = 0; s <= 20; s++)
            {
                zakotama1 bullet = Instantiate(prefab, transform.position,
                    Quaternion.Euler(0.0f, 0.0f, 18.0f * s)).GetComponent<zakotama1>();
                bullet.moveSpeed = 4.0f;
                bullet.rotateSpeed = -50.0f;
            }
            yield return new WaitForSeconds(2.0f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
