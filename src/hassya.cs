using UnityEngine;

public class hassya : MonoBehaviour
{
    public GameObject AliceBullet;
    // Update is called once per frame
    void Update()
    {

        // GetKeyDown is true only on the press frame, so one bullet per press.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Instantiate(AliceBullet, transform.position, transform.rotation);
        }
    }
}
