/*
 * Fires five rings of Bullet1 bullets at speed 6 from this object's position, one ring per second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Luncher : MonoBehaviour
{
    public GameObject prefab;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Bullet1");
    }

    IEnumerator Bullet1()
    {
        for (int i = 0; i < 5; i++)
        {
            // Twenty-one bullets at 20° steps reach 400°, so s = 18 to 20 repeat the headings 0°,
            // 20° and 40°.
            for (int s = 0; s <= 20; s++)
            {
                Instantiate(prefab, transform.position,
                    Quaternion.Euler(0.0f, 0.0f, 20.0f * s)).GetComponent<Bullet1>().moveSpeed = 6;
            }
            yield return new WaitForSeconds(1f);
        }

    }
    }
