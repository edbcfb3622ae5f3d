/*
 * Spins at 720° per second and, after a random delay, fires four bullets 90° apart along its
 * current angle every 2 to 5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class roteter : MonoBehaviour
{
    public GameObject subBulletPrefab;
    // Start is called before the first frame update
    IEnumerator Start()
    {
        // The int overload of Random.Range excludes its maximum, so the delay is 0, 1 or 2 whole
        // seconds.
        yield return new WaitForSeconds(Random.Range(0, 3));
        while (true)
        {
            Instantiate(subBulletPrefab, transform.position, 
                Quaternion.Euler(0.0f, 0.0f , transform.eulerAngles.z));
            Instantiate(subBulletPrefab, transform.position, 
                Quaternion.Euler(0.0f, 0.0f, transform.eulerAngles.z + 90.0f));
            Instantiate(subBulletPrefab, transform.position, 
                Quaternion.Euler(0.0f, 0.0f, transform.eulerAngles.z + 180.0f));
            Instantiate(subBulletPrefab, transform.position, 
                Quaternion.Euler(0.0f, 0.0f, transform.eulerAngles.z - 90.0f));
            // Random.value in 0 to 1 gives a wait of 2 to 5 seconds.
            yield return new WaitForSeconds(Random.value * 3.0f + 2.0f);

        }
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0.0f,0.0f , 720.0f* Time.deltaTime);
    }
}
