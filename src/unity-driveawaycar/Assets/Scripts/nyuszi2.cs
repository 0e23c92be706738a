/*
 * Each physics step casts a 1.5-unit ray down skidcoll's local up axis and snaps this object's
 * height to the hit point.
 */
using UnityEngine;

public class nyuszi2 : MonoBehaviour
{

    public BoxCollider skidcoll;
    public virtual void FixedUpdate()
    {
        RaycastHit wheelHit;

        if (Physics.Raycast(skidcoll.transform.position, -skidcoll.transform.up, out wheelHit, 1.5F))
        {
            transform.position = new Vector3(transform.position.x, wheelHit.point.y, transform.position.z);
        }

    }

}
