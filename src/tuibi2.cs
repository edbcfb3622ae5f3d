/*
 * Turns toward the object named "Alice2", found once at Start, at rotateSpeed degrees per second,
 * slowing only within 1° of it.
 */
using UnityEngine;

public class tuibi2 : MonoBehaviour
{
    private GameObject targetObject;
    public float rotateSpeed;
    // Update is called once per frame
    void Update()
    {
        Transform myTransform = this.transform;

        // Subtracting 90° makes z = 0 face down, the local -y direction.
        float myAngle = (myTransform.localEulerAngles.z - 90.0f) * Mathf.Deg2Rad;
        Vector2 myDirection = new Vector2(Mathf.Cos(myAngle), Mathf.Sin(myAngle));
        Vector3 relative = targetObject.transform.position - myTransform.position;
        float angle = Vector2.SignedAngle(myDirection, relative.normalized);

        myTransform.Rotate(0.0f, 0.0f, Mathf.Clamp(angle, -1, 1) * rotateSpeed * Time.deltaTime);
    }

    void Start()
    {
        targetObject = GameObject.Find("Alice2");
    }
}
