// Stand-in for Unity's standard-asset "SmoothFollow" camera script: each LateUpdate the camera moves
// behind and above its target, damped in height and in turn, and looks at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10f, height = 5f, heightDamping = 2f, rotationDamping = 3f;

    void LateUpdate()
    {
        if (!target) return;
        float angle = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
        float y = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
        Vector3 behind = target.position - Quaternion.Euler(0, angle, 0) * Vector3.forward * distance;
        transform.position = new Vector3(behind.x, y, behind.z);
        transform.LookAt(target);
    }
}
