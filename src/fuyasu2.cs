/*
 * Spawns houdai2 with this object's position and rotation at once, then every 3 seconds, as long
 * as this object lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class fuyasu2 : MonoBehaviour
{
    public GameObject houdai2;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("hassei");
    }

    IEnumerator hassei()
    {
        for (int a=0;;a++)
        {
            Instantiate(houdai2, transform.position, transform.rotation);
            yield return new WaitForSeconds(3f);
        }
    }
}
