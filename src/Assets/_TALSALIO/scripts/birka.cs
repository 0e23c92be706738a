/*
 * Moves a flock animal relative to the object tagged Player. Within kozel it starts chasing,
 * turning toward the Player while stepping backwards along its facing, and beyond tavol it falls
 * back to idle animations picked at random intervals. Distance also gates visuals and physics: ah
 * is shown within nagyontavol, and a Rigidbody exists only within tavol + 5. Update does nothing
 * until a Player is found, and LateUpdate keeps retrying the lookup.
 */
using UnityEngine;
using System;

[Serializable]
public class birka : MonoBehaviour
{
	private Transform traktor;
	public int moveSpeed = 6;
	public int rotationSpeed = 4;
	// ez akkor szórja szét a birkákat, ha ennyi mértföldre vannak az autótól.
	public int kozel = 10;
	public int tavol = 20;
	public int nagyontavol = 75;
	public bool szalitmany;
	private bool chasing;
	
	private Transform myTransform;
	public GameObject ah;
	private float timer;
	private float veletlen = 10;
	
	private float mitcsinal;
	public bool fizika;
	public bool nema = true;
	public bool megvanatraki;
		
	void Awake ()
	{
		ah.animation.Play("all");
		ah.animation.Stop();
		
		// The integer Range overload excludes its maximum, so the idle interval is a whole 5 to 9
		// seconds.
		veletlen = UnityEngine.Random.Range (5, 10);
	
		// Cache component lookup at startup instead of doing this every frame		
		myTransform = transform;		
				
		// The Rigidbody is removed at start when fizika is off; Update later adds or removes it by
		// distance.
		if (!fizika)
		Destroy(rigidbody);
	
		// Once the sound source is removed here, every later audio call is guarded by nema ==
		// false.
		if (nema)
		Destroy(ah.audio);
		
		if (GameObject.FindWithTag("Player"))
		{
        traktor = GameObject.FindWithTag("Player").transform;
		megvanatraki = true;
		}
	}	
			
	// Update is called once per frame
	void Update ()
	{
		 if (megvanatraki)
		 {   
			timer += Time.deltaTime;

			if (traktor)
			{
			float distan = (traktor.position - myTransform.position).magnitude;				   
			if (distan < nagyontavol)
			ah.SetActive(true);
			// With the defaults 10 and 20 the gap gives hysteresis: chasing starts under 10 and
			// the state is kept until the distance exceeds 20.
			if (distan < kozel && chasing == false)
			{
			chasing = true;			
			ah.animation.Play("setal");
			if (distan < tavol + 5 && nema == false)
			{
			ah.audio.loop = true;
			ah.audio.Play();
			}
			}
			if (distan > tavol && chasing)
			{
			chasing = false;			
			ah.animation.Play("all");
			ah.animation.Stop();
			if (distan < tavol + 5 && nema == false)
			ah.audio.loop = false;
			}
			if (chasing && szalitmany == false)
			{			
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(traktor.position - myTransform.position), rotationSpeed * Time.deltaTime);
			// Subtracting forward moves the animal away from the Player it is rotated toward;
			// szalitmany blocks this until a Terrain hit clears it.
			myTransform.position -= myTransform.forward * moveSpeed * Time.deltaTime;
			}
			if (chasing == false || szalitmany)
			{
			// Every veletlen seconds a random 0 to 10 value picks eszik above 5, otherwise
			// fejetraz.
			if (timer > veletlen)
			{
			timer = 0;	
			mitcsinal = UnityEngine.Random.Range(0, 10f);	
			if (distan < tavol + 5 && nema == false)
			ah.audio.Play();
			 if (mitcsinal > 5)			
			 ah.animation.Play("eszik");	
			 else
			 ah.animation.Play("fejetraz");				
			}
			}
			if (distan > nagyontavol)
			if (ah != null)
			ah.SetActive(false);
			
			// Physics switches at tavol + 5, 25 by default: beyond it the Rigidbody is destroyed,
			// within it one is added with mass 5 and low drag, and at exactly 25 neither block
			// fires.
			if (distan > tavol + 5 && fizika == true)
			{
			Destroy(rigidbody);
			fizika = false;
			}		
			if (distan < tavol + 5 && fizika == false)
			{			
			gameObject.AddComponent(typeof (Rigidbody));		
			gameObject.transform.GetComponent<Rigidbody>().mass = 5;
			gameObject.transform.GetComponent<Rigidbody>().drag = 0.01f;
			gameObject.transform.GetComponent<Rigidbody>().angularDrag = 0.01f;
			fizika = true;
			}			
			}			
			// Zeroing the z angle every frame keeps the animal from rolling, even while a
			// Rigidbody pushes it.
			gameObject.transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y,0);
		 }
	}
    
	void LateUpdate()
	{
		if (!megvanatraki)
		{
		if (GameObject.FindWithTag("Player"))
		{
        traktor = GameObject.FindWithTag("Player").transform;
		megvanatraki = true;
		}
		}
		
		if (!traktor)
		{
		if (GameObject.FindWithTag("Player"))
		{
        traktor = GameObject.FindWithTag("Player").transform;
		megvanatraki = true;
		}
		}
    }

	
	void OnCollisionEnter (Collision collision)
	{
       if (collision.gameObject.CompareTag("Player") || collision.gameObject.CompareTag("ellenfel1") || collision.gameObject.CompareTag("ellenfel2") || collision.gameObject.CompareTag("ellenfel3") || collision.gameObject.CompareTag("ellenfel4") || collision.gameObject.CompareTag("ellenfel5") || collision.gameObject.CompareTag("ellenfel6") || collision.gameObject.CompareTag("ellenfel7") || collision.gameObject.CompareTag("ellenfel8") || collision.gameObject.CompareTag("ellenfel9") || collision.gameObject.CompareTag("explosion") || collision.gameObject.CompareTag("shield") || collision.gameObject.CompareTag("hatraltato"))
	   {
	   if (nema == false && ah.audio)
	   ah.audio.Play();
	   }
	   // Touching Terrain ends szalitmany, which lets chase movement resume.
	   if (collision.gameObject.CompareTag("Terrain") && szalitmany)
	   szalitmany = false;
	}

   
}
