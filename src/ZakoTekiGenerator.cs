using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZakoTekiGenerator : MonoBehaviour
{
    public GameObject Zako1;
    public GameObject Zako2;
    public GameObject Zako3;
    public GameObject Zako4;
    public GameObject Boss1;
    // Set once Boss1, the last of the timeline, is placed; Clear waits for it.
    public bool finished { get; private set; }

    // Start is called before the first frame update
    IEnumerator Start()
    {
        // One pass, no repeat: Zako1 at 0 s, Zako4 at 3 s, Zako1 at 5 s, Zako2 at 9 s, Zako3 at 10
        // s, Boss1 at 15 s.
        Instantiate(Zako1, new Vector3(-3.0f, 5.0f, 0.0f), Quaternion.identity);
        yield return new WaitForSeconds(3);
        Instantiate(Zako4, new Vector3(0.0f, 6.0f, 0.0f), Quaternion.identity);
        yield return new WaitForSeconds(2);
        Instantiate(Zako1, new Vector3(3.0f, 5.0f, 0.0f), Quaternion.identity);
        yield return new WaitForSeconds(4);
        Instantiate(Zako2, new Vector3(-4.0f, 5.0f, 0.0f), Quaternion.identity);
        yield return new WaitForSeconds(1);
        Instantiate(Zako3, new Vector3(4.0f, 5.0f, 0.0f), Quaternion.identity);
        yield return new WaitForSeconds(5);
        Instantiate(Boss1, new Vector3(0.0f, 5.0f, 0.0f), Quaternion.identity);
        finished = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
