/*
 * Moves along local y by moveSpeed per second while y is at least posForward; from y = 5 it halts
 * just under 2.
 */
using UnityEngine;

public class EnemyGoesDown01 : MonoBehaviour
{
    public float moveSpeed = -2.0f;
    public float posForward = 2.0f;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.y >= posForward)
        {
            transform.Translate(0.0f, moveSpeed * Time.deltaTime, 0.0f);
        }
      
    }
}
