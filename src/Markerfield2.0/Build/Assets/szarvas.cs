/*
 * Moves this object away from the object named "Player" and drives the animations on aj. It flees
 * when the Player comes near and, at other times, picks idle clips at random. It holds a Rigidbody
 * only within nagyontavol. Update does nothing until the Player is found, and LateUpdate looks it
 * up again whenever it is missing.
 */
using UnityEngine;

public class szarvas : MonoBehaviour {
	public GameObject aj;
	private Transform traktor;
	public int moveSpeed = 11;
	public int rotationSpeed = 4;
	public int kozel = 30;
	public int tavol = 50;
	public int nagyontavol = 65;
	private bool menekul;
	private Transform myTransform;
	private float timer = 0f;
	private float veletlen = 10f;
	private float mitcsinal;
	public bool fizika;
	public bool megvanatraki;
	
	void Awake () {
		aj.animation.Play("all");
		// Both arguments are ints, so the idle interval is a whole number of seconds from 5 to 9.
		veletlen = Random.Range(5,10);
		myTransform = transform;
		if (!fizika) Destroy(rigidbody);
		if (GameObject.Find("Player")) { 
			traktor = GameObject.Find("Player").transform;
			megvanatraki = true;
		}
	}
	
	void Update () {
		if (megvanatraki) {
		timer = timer + Time.deltaTime;
		float distance;
		if (traktor) {
		distance = (traktor.position - myTransform.position).magnitude;
		
		// aj is switched on within nagyontavol+20 (85 by default), before physics starts at 65.
		if (distance < nagyontavol + 20) aj.SetActive(true);
		
		// Fleeing starts under kozel (30) and stops over tavol (50). Between the two, the current
		// state is held.
		if (distance < kozel) {
			if (!menekul) {
			menekul = true;
			aj.animation.Play("fut");
			}
		}
		
		if (distance > tavol) {
				if (menekul) {
					menekul = false;
					aj.animation.Play("all");
					aj.animation.Stop();
				}
		}
		
		if (menekul) {
			// It turns to face the Player and then steps backward along its forward axis, which
			// moves it away.
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation (traktor.position - myTransform.position), rotationSpeed * Time.deltaTime);
		 	myTransform.position -= myTransform.forward * moveSpeed * Time.deltaTime;
		 }
		 
		if (!menekul) {
			if (timer > veletlen) {
				timer = 0;
				// An integer from 0 to 9. Values 6 to 9 (4 in 10) play "nezelodik"; the rest stop
				// on "all".
				mitcsinal = Random.Range(0,10);
				if (mitcsinal > 5) { aj.animation.Play("nezelodik"); }
				else { aj.animation.Play("all"); aj.animation.Stop(); }
			}
		}
		
		if (distance < nagyontavol) {
				if (!fizika) {
					transform.gameObject.AddComponent(typeof(Rigidbody));
					((Rigidbody)transform.gameObject.GetComponent(typeof(Rigidbody))).mass = 10000;
					((Rigidbody)transform.gameObject.GetComponent(typeof(Rigidbody))).drag = 0.1f;
					((Rigidbody)transform.gameObject.GetComponent(typeof(Rigidbody))).angularDrag = 0.1f;
					fizika = true;
					aj.animation.Play("all");
					aj.animation.Stop();
				}
			}
		
		// Beyond nagyontavol the body is removed and aj hidden. At exactly 65 neither branch runs.
		if (distance > nagyontavol) {
				if (fizika) {
					Destroy(rigidbody);
					fizika = false;
					aj.SetActive(false);
				}
			}
		}
		
		float seged = 0;
		Vector3 v = transform.eulerAngles;
	    // The z angle is set to 0 every frame so the object never rolls sideways.
	    v.z = seged;
	    transform.eulerAngles = v;
		}
	}
	
	void LateUpdate () {
		if (!megvanatraki) {
			if (GameObject.Find("Player")) { 
			traktor = GameObject.Find("Player").transform;
			megvanatraki = true;
			}
		}
		if (!traktor) {
			if (GameObject.Find("Player")) { 
			traktor = GameObject.Find("Player").transform;
			megvanatraki = true;
			}
		}
	}
}
