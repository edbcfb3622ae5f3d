/*
 * Spawns houdai3 with this object's position and rotation at once, then every 0.7 seconds, as long
 * as this object lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fuyasuyo3 : MonoBehaviour
{
    public GameObject houdai3;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("hassei");
    }

    IEnumerator hassei()
    {
        for (int a = 0; ; a++)
        {
            Instantiate(houdai3, transform.position, transform.rotation);
            yield return new WaitForSeconds(0.7f);
        }
    }
}
