using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class umidasu4 : MonoBehaviour
{
    public GameObject bulletPrefab; 

    // Start is called before the first frame update
    void Start()
    {
        // Destruction at 5 s also ends the Generate coroutine.
        Destroy(gameObject, 5.0f);
        StartCoroutine("Generate");
    }

    IEnumerator Generate()
    {
        // Two pairs 0.25 s apart, one bullet turned +45 and one -45 from the shooter's heading.
        for (int i = 0; i < 2; i++)
        {
            Instantiate(bulletPrefab, transform.position,
            Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y,
            transform.eulerAngles.z + 45.0f));

            Instantiate(bulletPrefab, transform.position,
            Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y,
            transform.eulerAngles.z - 45.0f));

            yield return new WaitForSeconds(0.25f);
        }
        yield return new WaitForSeconds(2.0f);
    }
}
