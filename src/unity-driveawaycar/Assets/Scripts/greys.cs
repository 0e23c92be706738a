/*
 * Drives an object around the one tagged "Player": once within kozel it plays "fut" and keeps
 * turning to face the target while backing away along its facing, and the chase is never switched
 * off. grey is shown within nagyontavol and hidden beyond it only while not chasing. Setting
 * fullstop from outside ends the behaviour for good.
 */
using UnityEngine;

public class greys : MonoBehaviour
{
    Transform traktor;
    public int moveSpeed = 11;
    public int rotationSpeed = 2;
    public int kozel = 15;
    public int tavol = 25;
    public int nagyontavol = 45;
    bool chasing;
    Transform myTransform;
    public GameObject grey;
    float timer;
    public Vector3 veletlen;

    public bool fullstop;
    public bool megvanatraki;
    public bool egybolahajora;
    public virtual void Awake()
    {
        grey.animation.Play();
        myTransform = transform;

        if (GameObject.FindWithTag("Player"))
        {
            traktor = GameObject.FindWithTag("Player").transform;
            megvanatraki = true;
        }
    }

    public virtual void Update()
    {
        // Nothing here, fullstop included, runs until a target has been found.
        if (megvanatraki && traktor)
        {
            timer += Time.deltaTime;
            float distance = (traktor.position - myTransform.position).magnitude;
            //Distance to Traktor
            if (distance < nagyontavol)
                grey.SetActive(true);
            //Look At Car
            if (traktor && chasing)
            {
                myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(traktor.position - myTransform.position), rotationSpeed * Time.deltaTime);
                //Move to Car
                myTransform.position -= myTransform.forward * moveSpeed * Time.deltaTime;
            }
            //Chase
            if (distance < kozel && !chasing)
            {
                // Set after this frame's movement, so motion starts the frame after the target
                // comes within kozel.
                chasing = true;
                grey.animation.Play("fut");
            }
            if (distance > nagyontavol)
                if (grey != null && !chasing)
                    grey.SetActive(false);

            if (fullstop)
            {
                // Retags the object as "carparts", strips its Rigidbody and Collider and removes
                // this component, so it stays where it is with no further updates.
                gameObject.tag = "carparts";
                Destroy(GetComponent<Rigidbody>());
                Destroy(GetComponent<Collider>());
                grey.animation.Play("all");
                Destroy(this);
            }
        }
    }


    public virtual void LateUpdate()
    {
        if (!megvanatraki && GameObject.FindWithTag("Player"))
        {
            traktor = GameObject.FindWithTag("Player").transform;
            megvanatraki = true;
        }
        if(!traktor && GameObject.FindWithTag("Player"))
        {
            traktor = GameObject.FindWithTag("Player").transform;
            megvanatraki = true;
        }
    }
}
