/*
 * Spawns houdai4 with this object's position and rotation at once, then every 5 seconds, as long
 * as this object lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fuyasuyo4 : MonoBehaviour
{
    public GameObject houdai4;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("hassei");
    }

    IEnumerator hassei()
    {
        for (int a = 0; ; a++)
        {
            Instantiate(houdai4, transform.position, transform.rotation);
            yield return new WaitForSeconds(5f);
        }
    }
}
