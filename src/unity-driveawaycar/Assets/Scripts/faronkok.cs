/*
 * Manages an object near the one tagged "traktor": within tavol it gets a Rigidbody built from
 * mass, drag and angular, and beyond tavol it loses it. Each time the target enters range one roll
 * decides whether helyere is hidden and mit spawned at hova, and a collision with the target does
 * the same if that has not already happened. Leaving range re-shows helyere and clears legurult
 * and utkozott, so the next approach rolls again.
 */
using UnityEngine;

public class faronkok : MonoBehaviour
{
    public bool legurult;
    public Transform myTransform;
    public Transform traktor;
    public Transform mit;
    public GameObject helyere;
    public Transform hova;
    public float veletlen = 10;
    public float tavol = 50;
    /// <summary>
    /// Starts equal to tavol; at exactly tavol none of the range branches below run.
    /// </summary>
    public float distance = 50;
    public float mass = 1000;
    public float drag = 0.1F;
    public float angular = 0.1F;
    public bool fizika;

    public bool megvanatraki;
    public bool utkozott;
    // Use this for initialization
    public virtual void Awake()
    {
        myTransform = transform;
        if (fizika == false)
            Destroy(GetComponent<Rigidbody>());
        if (GameObject.FindWithTag("traktor"))
        {
            traktor = GameObject.FindWithTag("traktor").transform;
            megvanatraki = true;
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (megvanatraki && traktor)
        {
            distance = (traktor.position - myTransform.position).magnitude;

            //Distance to Traktor Clean up
            if (distance > tavol && fizika)
            {
                Destroy(GetComponent<Rigidbody>());
                fizika = false;
                // Clearing utkozott here lets a later collision spawn mit again.
                utkozott = false;
            }
            //Distance to Traktor Rigidbody
            if (distance < tavol && !fizika)
            {
                transform.gameObject.AddComponent(typeof(Rigidbody));
                transform.gameObject.GetComponent<Rigidbody>().mass = mass;
                transform.gameObject.GetComponent<Rigidbody>().drag = drag;
                transform.gameObject.GetComponent<Rigidbody>().angularDrag = angular;
                fizika = true;
            }
            if (distance > tavol && legurult)
            {
                helyere.SetActive(true);
                legurult = false;
                utkozott = false;
            }
            if (distance < tavol && !legurult)
            {
                // Float roll from 0 to 10, so about one approach in five lands above 8 and spawns
                // mit; the other case still sets legurult so the roll is not repeated while in
                // range.
                veletlen = Random.Range(0.0F, 10.0F);
                if (veletlen > 8)
                {
                    helyere.SetActive(false);
                    legurult = true;
                    utkozott = true;
                    Instantiate(mit, hova.transform.position, hova.transform.rotation);
                }
                else
                {
                    legurult = true;
                }
            }

        }
    }
    public virtual void OnCollisionEnter(Collision collision)
    {
        // utkozott keeps collisions from spawning more than once until the target leaves range.
        if (collision.gameObject.CompareTag("traktor") && !utkozott)
        {
            helyere.SetActive(false);
            Instantiate(mit, hova.transform.position, hova.transform.rotation);
            utkozott = true;
            legurult = true;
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
