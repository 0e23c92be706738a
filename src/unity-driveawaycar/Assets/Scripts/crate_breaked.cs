/*
 * Destroys this object once the object tagged "traktor" is more than tavol units away, checked
 * every frame. Awake looks that object up, and LateUpdate looks again whenever none was found or
 * the found one has been destroyed.
 */
using UnityEngine;

public class crate_breaked : MonoBehaviour
{

    public int tavol = 30;
    Transform traktor;

    Transform myTransform;
    public bool megvanatraki;
    public virtual void Awake()
    {
        myTransform = transform;
        if(GameObject.FindWithTag("traktor"))
        {
            traktor = GameObject.FindWithTag("traktor").transform;
            megvanatraki = true;
        }
    }

    public virtual void Update()
    {
        if (megvanatraki && traktor)
        {
            // Straight-line distance, so with tavol 30 a gap of 30.5 destroys the object while
            // exactly 30 does not.
            float distance = (traktor.position - myTransform.position).magnitude;
            if (distance > tavol)
                Destroy(gameObject);
        }
    }

    public virtual void LateUpdate()
    {
        if (!megvanatraki && GameObject.FindWithTag("traktor"))
        {
            traktor = GameObject.FindWithTag("traktor").transform;
            megvanatraki = true;
        }
        if(!traktor && GameObject.FindWithTag("traktor"))
        {
            traktor = GameObject.FindWithTag("traktor").transform;
            megvanatraki = true;
        }
    }
}
