/*
 * Finds the target by the object name "Player" rather than by tag, gives this object a Rigidbody
 * with frozen rotation within tavol and removes it beyond. A collision with an object tagged
 * "Player" replaces this object with helyettes at the same position and rotation. LateUpdate
 * searches again whenever no target was found or the found one is gone.
 */
using UnityEngine;

public class madarijeszto_hit : MonoBehaviour
{
    Transform traktor;

    Transform myTransform;
    public int tavol = 30;
    public Transform helyettes;

    public float mass = 1000;
    public float drag = 0.1F;
    public float angular = 0.1F;
    public bool fizika;
    public bool megvanatraki;
    public virtual void Awake()
    {
        myTransform = transform;
        // Starts without physics unless fizika is preset; Update adds the Rigidbody once the
        // target is within tavol, 30 by default.
        if (fizika == false)
            Destroy(GetComponent<Rigidbody>());
        if (GameObject.Find ("Player"))
        {
           traktor = GameObject.Find ("Player").transform; 
            megvanatraki = true;
        }
    }

    public virtual void Update()
    {
        if (megvanatraki && traktor)
        {
            float distance = (traktor.position - myTransform.position).magnitude;

            //Distance to Traktor Clean up
            if (distance > tavol && fizika)
            {
                Destroy(GetComponent<Rigidbody>());
                fizika = false;
            }
            //Distance to Traktor Rigidbody
            if (distance < tavol && !fizika)
            {
                //Cleanup For Distance
                transform.gameObject.AddComponent(typeof(Rigidbody));
                transform.gameObject.GetComponent<Rigidbody>().mass = mass;
                transform.gameObject.GetComponent<Rigidbody>().drag = drag;
                transform.gameObject.GetComponent<Rigidbody>().angularDrag = angular;
                // Frozen rotation keeps physics from tipping the object while it can still be
                // pushed.
                rigidbody.freezeRotation = true;
                rigidbody.freezeRotation = true;
                fizika = true;
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            Instantiate(helyettes, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }

    public virtual void LateUpdate()
    {
        if (! megvanatraki &&GameObject.Find ("Player") )
        {
           traktor = GameObject.Find ("Player").transform; 
            megvanatraki = true;
        }
        if(! traktor && GameObject.Find ("Player") )
        {
           traktor = GameObject.Find ("Player").transform; 
            megvanatraki = true;
        }
    }
}
