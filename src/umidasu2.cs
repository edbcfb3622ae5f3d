/*
 * Repeats forever from Start: a ring of 10 zakotama1 bullets curving at +30° per second, a ring
 * curving at -30° 0.5 s later, then a 3 s pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class umidasu2 : MonoBehaviour
{
    public GameObject zakodama2;

    // Start is called before the first frame update
    IEnumerator Start()
    {
        for (; ; )
        {
            // Ten bullets at 36° steps cover the circle exactly, 0° to 324°; moveSpeed stays at
            // the prefab's value.
            for (int s = 0; s < 10; s++)
            {
                zakotama1 zako = Instantiate(zakodama2, transform.position, Quaternion.Euler(0.0f, 0.0f, 36.0f * s)).GetComponent<zakotama1>();
                zako.rotateSpeed = +30.0f;
            }

            yield return new WaitForSeconds(0.5f);

            for (int s = 0; s < 10; s++)
            {
                zakotama1 zako = Instantiate(zakodama2, transform.position, Quaternion.Euler(0.0f, 0.0f, 36.0f * s)).GetComponent<zakotama1>();
                zako.rotateSpeed = -30.0f;
            }
            yield return new WaitForSeconds(3.0f);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
