using UnityEngine;

public class nyuszi2 : MonoBehaviour
{

    public BoxCollider skidcoll;
    public virtual void FixedUpdate()
    {
        RaycastHit wheelHit;

        if (Physics.Raycast(skidcoll.transform.position, -skidcoll.transform.up, out wheelHit, 1.5F))
        {
            transform.localPosition = new Vector3(transform.localPosition.x, wheelHit.transform.localPosition.y, transform.localPosition.z);
        }

    }

}
