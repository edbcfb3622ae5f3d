/*
 * Fires five rings of Bullet2 bullets at speed 10 from this object's position, two seconds apart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Luncher2 : MonoBehaviour
{
    public GameObject prefab;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Bullet2");
    }

    IEnumerator Bullet2()
    {
        for (int i = 0; i < 5; i++)
        {
            // Twenty-one bullets at 20° steps reach 400°, so s = 18 to 20 repeat the headings 0°,
            // 20° and 40°.
            for (int s = 0; s <= 20; s++)
            {
                Instantiate(prefab, transform.position,
                    Quaternion.Euler(0.0f, 0.0f, 20.0f * s)).GetComponent<Bullet2>().moveSpeed = 10;
            }
            yield return new WaitForSeconds(2f);
        }

    }
    }
