/*
 * Runs an object around the one tagged "traktor": within kozel it plays "fut" and, unless
 * szalitmany is set, turns to face the target while backing away along its facing; beyond tavol it
 * stops and plays "felnez". Otherwise it plays idle clips on a timer, is shown within nagyontavol
 * and hidden beyond it, and has a Rigidbody of mass 100 only within tavol. Touching terrain clears
 * szalitmany.
 */
using UnityEngine;

public class nyuszi : MonoBehaviour
{
    Transform traktor;
    public int moveSpeed = 11;
    public int rotationSpeed = 2;
    public int kozel = 15;
    public int tavol = 25;
    public int nagyontavol = 45;
    public bool szalitmany;
    bool chasing;
    Transform myTransform;
    public GameObject ai;

    float timer;
    /// <summary>
    /// Seconds between idle clips, replaced in Awake by an int from 5 to 9 and kept for the
    /// object's life.
    /// </summary>
    float veletlen = 10;
    float mitcsinal;

    public bool fizika;
    public bool megvanatraki;
    public virtual void Awake()
    {

        // Playing and then stopping "ul" leaves no clip running, so the isPlaying check in Update
        // can start "felnez".
        ai.animation.Play("ul");
        ai.animation.Stop();
        veletlen = Random.Range(5, 10);
        myTransform = transform;
        if (fizika == false)
            Destroy(GetComponent<Rigidbody>());
        if (GameObject.FindWithTag("traktor"))
        {
            traktor = GameObject.FindWithTag("traktor").transform;
            megvanatraki = true;
        }

    }

    public virtual void Update()
    {
        // All behaviour waits for a target; LateUpdate keeps looking for one.
        if (megvanatraki && traktor)
        {
            timer += Time.deltaTime;
            float distance = (traktor.position - myTransform.position).magnitude;
            //Distance to Traktor
            if (distance < nagyontavol)
                ai.SetActive(true);
            //Look At Car and Move towards the Car
            if (traktor && chasing && !szalitmany)
            {	//Look At Car
                // Subtracting forward moves the object opposite the direction it is turning to
                // face, so it backs away at moveSpeed units per second.
                myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(traktor.position - myTransform.position), rotationSpeed * Time.deltaTime);
                //Move to Car
                myTransform.position -= myTransform.forward * moveSpeed * Time.deltaTime;
            }
            //Chase
            if (distance > tavol && chasing)
            {
                // Chasing ends above tavol but starts below kozel, so with 15 and 25 the state
                // holds anywhere between them.
                ai.animation.Play("felnez");
                chasing = false;
            }
            if (distance < kozel && !chasing)
            {
                chasing = true;
                ai.animation.Play("fut");
            }
            // When idle out of kozel and the last clip has finished, "felnez" is replayed, so idle
            // clips follow one another.
            if (distance > kozel && !chasing && !ai.animation.isPlaying)
            {
                chasing = false;
                ai.animation.Play("felnez");
            }
            if (chasing == false || szalitmany == true)
                if (timer > veletlen)
                {
                    timer = 0;
                    // Int roll 0 to 9: 2 to 9 plays "fulek", 0 or 1 plays "felnez", roughly 80 and
                    // 20 percent.
                    mitcsinal = Random.Range(0, 10);
                    if (mitcsinal > 1 )
                        ai.animation.Play("fulek");
                    else if (mitcsinal <= 1 )
                        ai.animation.Play("felnez");
                    
                }
            //Distance to Traktor

            if (distance > nagyontavol)
                if (ai != null)
                    ai.SetActive(false);
            //Distance to Traktor Clean up
            if (distance > tavol && fizika)
            {
                Destroy(GetComponent<Rigidbody>());
                fizika = false;
            }
            //Distance to Traktor Rigidbody
            if (distance < tavol && !fizika)
            {
                transform.gameObject.AddComponent(typeof(Rigidbody));
                // Fixed mass 100 and low drag, independent of any inspector values.
                transform.gameObject.GetComponent<Rigidbody>().mass = 100;
                transform.gameObject.GetComponent<Rigidbody>().drag = 0.01f;
                transform.gameObject.GetComponent<Rigidbody>().angularDrag = 0.01f;
                fizika = true;
            }
            // Keep the animal upright
            transform.eulerAngles = transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, z: 0);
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

    public virtual void OnCollisionEnter(Collision collision)
    {
        // szalitmany blocks the chase movement until the object touches terrain.
        if (collision.gameObject.CompareTag("Terrain") && szalitmany)
            szalitmany = false;
    }
}
