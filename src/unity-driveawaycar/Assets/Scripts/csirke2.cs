/*
 * Drives an object around the one tagged "Player": within kozel it starts chasing, plays "fut" and
 * turns toward the target, and beyond tavol the chase ends. Update also shows or hides csirke by
 * distance, adds or removes a Rigidbody around tavol and plays idle clips on a timer. LateUpdate
 * keeps the target reference current, and a hit by any listed tag replaces the object with halott
 * or halott2.
 */
using UnityEngine;

public class csirke2 : MonoBehaviour
{
    public Transform traktor;
    public int moveSpeed = 4;
    public int rotationSpeed = 4;
    public int kozel = 10;
    public int tavol = 20;
    public int nagyontavol = 65;
    public bool szalitmany;
    bool chasing;
    Transform myTransform;
    public Transform halott;
    public Transform halott2;
    public AudioClip kot;
    public AudioClip kotkotkot;
    public GameObject csirke;

    float timer;
    /// <summary>
    /// Seconds between idle actions; Awake replaces the 10 with the int overload of Random.Range(5,
    /// 10), so a value from 5 to 9 chosen once per object.
    /// </summary>
    float veletlen = 10;
    float mitcsinal;


    public bool fizika;
    /// <summary>
    /// While true no audio plays; Awake also forces it true when the "sfx" preference is below 0.5,
    /// which includes a missing key read as 0.
    /// </summary>
    public bool nema = true;

    public bool megvanatraki;

    public bool blood;
    public virtual void Awake()
    {

        csirke.animation.Play("all");
        csirke.animation.Stop();
        veletlen = Random.Range(5, 10);
        myTransform = transform;
        // Unless fizika is preset the object starts without a Rigidbody; Update adds one once the
        // target comes within tavol.
        if (fizika == false)
            Destroy(GetComponent<Rigidbody>());
        if (GameObject.FindWithTag("Player"))
        {
            traktor = GameObject.FindWithTag("Player").transform;
            megvanatraki = true;
        }

        if (!(PlayerPrefs.GetInt("sfx") >= 0.5F))
            nema = true;
    }

    public virtual void Update()
    {
        // Stays 0 when no target transform exists, so the distance checks below then act as if the
        // object were right next to it.
        float distance = 0;
        if (megvanatraki)
        {
            timer += Time.deltaTime;
            if (traktor)
            {
                distance = (traktor.position - myTransform.position).magnitude;
                //Distance to Traktor
                if (distance < nagyontavol)
                    csirke.SetActive(true);
                //Chase
                if (distance < kozel && !chasing) {
                    // Chasing starts below kozel and only ends above tavol; with 10 and 20, a
                    // distance of 15 keeps whatever state the object already has.
                    chasing = true;
                    csirke.animation.Play("fut");
                    if (distance < tavol && nema == false) {
                        // With the defaults kozel is below tavol, so this looping clip starts with
                        // every chase while sound is on.
                        csirke.audio.clip = kotkotkot;
                        csirke.audio.loop = true;
                        csirke.audio.Play();
                    }
                }
                if (distance > tavol && chasing) {
                    chasing = false;
                    if (nema == false) {
                        csirke.animation.Play("all");					
                        // Switches back to the single clip used by the idle timer below; the clip
                        // is not restarted here.
                        csirke.audio.clip = kot;
                        csirke.audio.loop = false;
                    }
                }
                // Subtracting forward moves the object opposite the direction it is turning to
                // face, so it backs away from the target at moveSpeed units per second, and not at
                // all while szalitmany is set.
                if (chasing && !szalitmany)
                {
                    //Look At Car
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(traktor.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    //Move to Car
                    myTransform.position -= myTransform.forward * moveSpeed * Time.deltaTime;
                }
                // Idle runs when not chasing or while szalitmany is set; with veletlen 7, about
                // every 7 seconds it replays the current clip if in range and rolls an int from 0
                // to 9: 6 to 9 plays "csipeget", 0 to 5 plays "szarny".
                if (chasing == false || szalitmany == true)
                    if (timer > veletlen)
                    {
                        timer = 0;
                        if (distance < tavol && nema == false)
                            csirke.audio.Play();
                        mitcsinal = Random.Range(0, 10);
                        if (mitcsinal > 5)
                            csirke.animation.Play("csipeget");
                        else 
                            csirke.animation.Play("szarny");                        
                        
                    }
            }
            //Distance to Traktor
            if (distance > nagyontavol)
                if (csirke != null)
                    csirke.SetActive(false);
            //Distance to Traktor Clean up
            if (distance > tavol && fizika)
            {
                // Beyond tavol the Rigidbody is removed; fizika records whether one is attached,
                // so each branch runs once per crossing of tavol.
                Destroy(GetComponent<Rigidbody>());
                fizika = false;
            }
            //Distance to Traktor Rigidbody
            if (distance < tavol && !fizika)
            {
                // Re-adds a Rigidbody with fixed mass 5 and low drag, independent of any inspector
                // values.
                transform.gameObject.AddComponent(typeof(Rigidbody));
                transform.gameObject.GetComponent<Rigidbody>().mass = 5;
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
        // Re-acquires the target when Awake found none or the found one has been destroyed, which
        // Unity's null check reports as false.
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

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Any listed tag kills the object: blood picks halott over halott2, spawned 0.1 units
        // higher with the same rotation, then the object is destroyed.
        if (collision.gameObject.CompareTag("Player") || collision.gameObject.CompareTag("ellenfel1") || collision.gameObject.CompareTag("ellenfel2") || collision.gameObject.CompareTag("ellenfel3") || collision.gameObject.CompareTag("ellenfel4") || collision.gameObject.CompareTag("ellenfel5") || collision.gameObject.CompareTag("ellenfel6") || collision.gameObject.CompareTag("ellenfel7") || collision.gameObject.CompareTag("ellenfel8") || collision.gameObject.CompareTag("ellenfel9") || collision.gameObject.CompareTag("explosion") || collision.gameObject.CompareTag("shield") || collision.gameObject.CompareTag("hatraltato") || collision.gameObject.CompareTag("wheel"))
        {
            if (this.blood )
            {
                Instantiate(halott, transform.position + new Vector3(0, 0.1F, 0), transform.rotation);
                Destroy(gameObject);
            }
            if (this.blood == false)
            {
                Instantiate(halott2, transform.position + new Vector3(0, 0.1F, 0), transform.rotation);
                Destroy(gameObject);
            }
        }
        // Touching terrain clears szalitmany, which until then blocks chase movement and keeps
        // idle clips running.
        if (collision.gameObject.CompareTag("Terrain") && szalitmany)
            szalitmany = false;
    }

}
