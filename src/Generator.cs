/*
 * Spawns the three launcher prefabs at this object's position in turn, 10 seconds apart, repeating
 * forever, so each one appears every 30 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Generator : MonoBehaviour
{
    public GameObject Luncher;
    public GameObject Luncher2;
    public GameObject Luncher3;
    void Start()
    {
        // The coroutine is started by name, so the string must match the method below.
        StartCoroutine("enumerator");
    }

    IEnumerator enumerator()
    {
        while (true)
        {
            Instantiate(Luncher, transform.position, Quaternion.identity);
            yield return new WaitForSeconds(10f);
            Instantiate(Luncher2, transform.position, Quaternion.identity);
            yield return new WaitForSeconds(10f);
            Instantiate(Luncher3, transform.position, Quaternion.identity);
            yield return new WaitForSeconds(10f);

        }
    }
}
