/*
 * Fires bursts of three zakodama1 copies with this object's position and rotation, 0.25 s apart,
 * forever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class umidasu1 : MonoBehaviour
{
    public GameObject zakodama1;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("hassei");
    }

    IEnumerator hassei()
    {
        while (true)
        {
            for (int i = 0; i < 3; i++)
            {
                Instantiate(zakodama1,transform.position, transform.rotation);
                yield return new WaitForSeconds(0.25f);
            }
            // With the wait after the third shot, a new burst starts every 2.75 seconds.
            yield return new WaitForSeconds(2f);
        }
    }
}
