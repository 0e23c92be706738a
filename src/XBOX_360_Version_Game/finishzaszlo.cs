/*
 * Finish-line trigger of a race: it counts the opponents that cross it, and when the living player
 * crosses, that count plus one becomes the player's place and Finished runs. Finished hands the
 * race over to its ending: it spawns the parade or ooo prefab by place, turns the main camera over
 * to followdummy, passes the place on, stops the Korido clock and stores the time and health in
 * PlayerPrefs.
 */
using UnityEngine;

public class finishzaszlo : MonoBehaviour 
{
    
    public GameObject ido;
    public GameObject placenumber;
    /// Helyezes
    public int Playerpos=0;
    private int healthpoints = 100;
    public int selectedrace = 1;
    public string racetime;
    public float currenttimenow; //For PlayerPrefs
    public float currenthighscore;


    public float minutes;      //For clock
    public float seconds;
    public float fraction;

    public Transform parade;
    public Transform ooo;


	// Use this for initialization
	public void Start () 
    {
        // The race number picks the key of its record, e.g. race 2 reads race2highscore; a missing
        // key reads as 0, which Finished treats as no record yet.
        selectedrace = PlayerPrefs.GetInt("raceselected");
        currenthighscore = PlayerPrefs.GetFloat("race" + selectedrace + "highscore");
        ido = GameObject.FindWithTag("ido");
        placenumber = GameObject.FindWithTag("eredmenyek");
	}
	
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18"))
        {
            // The vegzett flag makes each opponent count once, however often it touches the
            // trigger; the tagged object must carry enemi_traktors.
            if (!((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).vegzett)
            {
                ((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).vegzett = true;
                Playerpos = Playerpos+1;
            }
        }
        if (other.gameObject.CompareTag("Player"))
        {
            if (!((new_traki_control)other.gameObject.GetComponent(typeof(new_traki_control))).dead)
            {
                // With two opponents already in, the player gets place 3, the last place that gets
                // the parade.
                Playerpos = Playerpos + 1;
                Finished();
            }
        }

    }

    public void Finished()
    {
        ((Camera)GameObject.FindWithTag("MainCamera").GetComponent(typeof(Camera))).fieldOfView = 70;
        if(Playerpos<=3)
            Object.Instantiate(parade, transform.position, transform.rotation);
        if(Playerpos>3)
            Object.Instantiate(ooo, transform.position, transform.rotation);
        healthpoints = ((new_traki_control)GameObject.Find("Player").GetComponent(typeof(new_traki_control))).health;
        // The camera is unparented and its SmoothFollow disabled before followdummy is added, so
        // it stops trailing the player and follows the pace car tagged dummy.
        GameObject.FindWithTag("MainCamera").transform.parent = null;
        ((SmoothFollow)GameObject.FindWithTag("MainCamera").GetComponent(typeof(SmoothFollow))).enabled = false;
        GameObject.FindWithTag("MainCamera").AddComponent(typeof(followdummy));
        Vector3 campos = GameObject.FindWithTag("MainCamera").transform.position;
        campos.z = -10;
        GameObject.FindWithTag("MainCamera").transform.position = campos;
        ((place)placenumber.GetComponent(typeof(place))).placenumber = Playerpos;
        currenttimenow = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;        //FOR PLAYERPREFS


        //Calculation for the clock
        minutes = Mathf.Floor(currenttimenow / 60);
        seconds = Mathf.Floor(currenttimenow % 60);
        fraction = Mathf.Floor((currenttimenow * 100) % 100);
        // Convert to String
        racetime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
        ((Korido)ido.GetComponent(typeof(Korido))).enabled = false;

   

        // A lower time replaces the stored record; a record of 0 counts as none, so the first
        // finish of a race is always stored.
        if (currenttimenow < currenthighscore || currenthighscore == 0)
            PlayerPrefs.SetFloat("race" + selectedrace + "highscore", currenttimenow);
        PlayerPrefs.SetInt("hp", healthpoints);

        // Removing this component ends the counting: opponents arriving later are not counted and
        // Finished can't run a second time.
        Object.Destroy(this); //Stop the script from working multiple times....

    }
}
