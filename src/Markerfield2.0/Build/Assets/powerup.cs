/*
 * Runs a collectible pickup. At start it makes a weighted random draw to pick one of ten rewards.
 * Each frame it spins and bobs its two marker transforms and counts down a lifetime. On first
 * contact with a "carparts" trigger it messages the scene objects named "Player" or "Modules", or
 * the object tagged "traktor", then spawns the reward's prefab and destroys itself. Start has to
 * run before the trigger, because the reward flags it sets are what OnTriggerEnter reads.
 */
using UnityEngine;

public class powerup : MonoBehaviour {
	/// <summary>
	/// Spin speed in degrees per second; the marker turns one way and its background the other.
	/// </summary>
	public float forgseb = 90f;
	public float liftezes = 20f;
	/// <summary>
	/// Bob amplitude above and below the start height. Each frame's step is
	/// liftezesmerteke/liftezes, which is 1/20 = 0.05 units with the defaults.
	/// </summary>
	public float liftezesmerteke = 1f;
	/// <summary>
	/// Direction flags for the bob; Update swaps fel and le at the top and bottom limits.
	/// </summary>
	public bool fel = true;
	public bool le;
	public Transform kerdojel;
	public Transform kerdojelhatter;
	/// <summary>
	/// Start height of kerdojel, captured in Start; the bob is centred on it.
	/// </summary>
	public float kerdojeleredetimagassaga;
	/// <summary>
	/// Lifetime in seconds, counted down every frame, but it only acts while idozitett is true.
	/// </summary>
	public float idozito = 360.0f;
	public bool idozitett = true;
	/// <summary>
	/// Set on the first pickup, so a second contact before the deferred Destroy takes effect cannot
	/// grant the reward again.
	/// </summary>
	private bool felvett;
	public Transform powerupprefabspeed10;
	public Transform powerupprefabspeed25;
	public Transform powerupprefabspeed50;
	public Transform powerupprefabdistance2x;
	public Transform powerupprefabdistance3x;
	public Transform powerupprefabdistance5x;
	public Transform powerupprefabfarmingtime5;
	public Transform powerupprefabfarmingtime10;
	public Transform powerupprefabfarmingtime25;
	public Transform powerupprefabrefuell;
	public bool morespeed10;
	/// <summary>
	/// Each aranyszam is a relative weight, so a reward's chance is its weight over the sum of all
	/// ten. With the defaults the sum is 115, giving this reward 20/115.
	/// </summary>
	public int morepower10aranyszam = 20;
	public bool morespeed25;
	public int morepower25aranyszam = 10;
	public bool morespeed50;
	public int morepower50aranyszam = 2;
	public bool distance2x;
	public int distance2xaranyszam = 20;
	public bool distance3x;
	public int distance3xaranyszam = 10;
	public bool distance5x;
	public int distance5xaranyszam = 2;
	public bool farmingtime5;
	public int farmingtime5aranyszam = 20;
	public bool farmingtime10;
	public int farmingtime10aranyszam = 10;
	public bool farmingtime25;
	public int farmingtime25aranyszam = 1;
	public bool instantrefuel;
	public int instantrefuelaranyszam = 20;
	public int veletlen;
	public int maxaranyszam;
	
	void Start () {
		kerdojeleredetimagassaga = kerdojel.position.y;
		maxaranyszam = morepower10aranyszam + morepower25aranyszam +  morepower50aranyszam
		+ distance2xaranyszam + distance3xaranyszam + distance5xaranyszam +
		farmingtime5aranyszam + farmingtime10aranyszam + farmingtime25aranyszam
		+ instantrefuelaranyszam;
		// The integer Random.Range excludes its upper bound, so veletlen falls in 1..maxaranyszam
		// inclusive.
		veletlen = Random.Range(1,maxaranyszam + 1);
		// A cascade that starts on the first reward. Each test compares veletlen with a running
		// sum of weights and, when exceeded, moves the flag on to the next reward. With
		// non-negative weights one flag is left set. Example with the defaults: 31 passes 20 and
		// 30 but not 32, so morespeed50 stays set, a reward that only 31 and 32 select.
		if (veletlen >= 0) morespeed10 = true;
		if (veletlen > morepower10aranyszam) {
			morespeed10 = false;
			morespeed25 = true;
		}
		
		if (veletlen > morepower10aranyszam + morepower25aranyszam) {
			morespeed25 = false;
			morespeed50 = true;
		}
		
		if (veletlen > morepower10aranyszam + morepower25aranyszam + morepower50aranyszam) {
			morespeed50 = false;
			distance2x = true;
		}
		
		if (veletlen > morepower10aranyszam + morepower25aranyszam + morepower50aranyszam
			+ distance2xaranyszam) {
			distance2x = false;
			distance3x = true;
		}
		
		if (veletlen > morepower10aranyszam + morepower25aranyszam + morepower50aranyszam
			+ distance2xaranyszam + distance3xaranyszam) {
 			distance3x = false;
			distance5x = true;
 		}
		
		if (veletlen > morepower10aranyszam + morepower25aranyszam + morepower50aranyszam
			+ distance2xaranyszam + distance3xaranyszam + distance5xaranyszam) {
			distance5x = false;
			farmingtime5 = true;
		}
		
		if (veletlen > morepower10aranyszam + morepower25aranyszam + morepower50aranyszam
			+ distance2xaranyszam + distance3xaranyszam + distance5xaranyszam + farmingtime5aranyszam) {
			farmingtime5 = false;
			farmingtime10 = true;
		}
		
		if (veletlen > morepower10aranyszam + morepower25aranyszam + morepower50aranyszam
			+ distance2xaranyszam + distance3xaranyszam + distance5xaranyszam + farmingtime5aranyszam
			+ farmingtime10aranyszam) {
			farmingtime10 = false;
			farmingtime25 = true;
		}
		
		// With the defaults this last threshold is 95, so draws of 96 to 115 give instantrefuel.
		if (veletlen > morepower10aranyszam + morepower25aranyszam + morepower50aranyszam
			+ distance2xaranyszam + distance3xaranyszam + distance5xaranyszam + farmingtime5aranyszam
			+ farmingtime10aranyszam + farmingtime25aranyszam) {
			farmingtime25 = false;
			instantrefuel = true;
		}
	}
	
	void Update () {
		kerdojel.transform.Rotate(0,forgseb * Time.deltaTime,0);
		kerdojelhatter.transform.Rotate(0,-forgseb * Time.deltaTime,0);
		
		if (fel) {
			// While rising, each frame adds liftezesmerteke/liftezes to y. The step is per frame,
			// not per second. At the defaults, going from the bottom to the top limit (2 units)
			// takes 40 frames.
			if (kerdojeleredetimagassaga+liftezesmerteke > kerdojel.position.y) {
				Vector3 pos = kerdojel.position;
				pos.y = (kerdojel.position.y * liftezes + liftezesmerteke)/liftezes;
				kerdojel.position = pos;
				Vector3 hatterpos = kerdojelhatter.position;
				// The background copies the marker's height so the two stay level.
				hatterpos.y = kerdojel.position.y;
				kerdojelhatter.position = hatterpos;
			} else {
				// At the top limit the bob switches to descending; le works the same way downward.
				fel = false;
				le = true;
			}
		}
		if (le) {
			if (kerdojel.position.y > kerdojeleredetimagassaga-liftezesmerteke) {
				Vector3 pos = kerdojel.position;
				pos.y = (kerdojel.position.y * liftezes - liftezesmerteke)/liftezes;
				kerdojel.position = pos;
				Vector3 hatterpos = kerdojelhatter.position;
				hatterpos.y = kerdojel.position.y;
				kerdojelhatter.position = hatterpos;
			} else {
				le = false;
				fel = true;
			} 
		}
		// The countdown runs even when idozitett is false; only the shrinking and destruction
		// depend on the flag.
		idozito = idozito - Time.deltaTime;
		if (idozitett) {
			// In the last second each scale axis drops by 2 per second, and the object is
			// destroyed once under 0.001 s remain.
			if (idozito < 1) transform.localScale -= new Vector3(2,2,2)*Time.deltaTime;
			if (idozito < 0.001f) Destroy(this.gameObject);
		}
	}
	
	void OnTriggerEnter (Collider other) {
		// Only objects tagged "carparts" collect it, and only once.
		if (other.gameObject.CompareTag("carparts") && !felvett) {
			felvett = true;
			
			// Each branch sends its effect message, then "powerupReklam" to Player, then
			// instantiates the reward's prefab with no position given, so it uses the prefab's own
			// transform.
			if (morespeed10) {
				GameObject.Find("Player").SendMessage("extraSpeed10");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabspeed10);
				Destroy(this.gameObject);
			}
			
			if (morespeed25) {
				GameObject.Find("Player").SendMessage("extraSpeed25");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabspeed25);
				Destroy(this.gameObject);
			}
			
			if (morespeed50) {
				GameObject.Find("Player").SendMessage("extraSpeed50");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabspeed50);
				Destroy(this.gameObject);
			}
			
			// Distance rewards go to the first object tagged "traktor", not to Player.
			if (distance2x) {
				GameObject.FindGameObjectWithTag("traktor").SendMessage("extraDistance2x");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabdistance2x);
				Destroy(this.gameObject);
			}
			
			if (distance3x) {
				GameObject.FindGameObjectWithTag("traktor").SendMessage("extraDistance3x");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabdistance3x);
				Destroy(this.gameObject);
			}
			
			if (distance5x) {
				GameObject.FindGameObjectWithTag("traktor").SendMessage("extraDistance5x");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabdistance5x);
				Destroy(this.gameObject);
			}
			
			// Farming-time rewards go to the object named "Modules".
			if (farmingtime5) {
				GameObject.Find("Modules").SendMessage("farmingTime5");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabfarmingtime5);
				Destroy(this.gameObject);
			}
			
			if (farmingtime10) {
				GameObject.Find("Modules").SendMessage("farmingTime10");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabfarmingtime10);
				Destroy(this.gameObject);
			}
			
			if (farmingtime25) {
				GameObject.Find("Modules").SendMessage("farmingTime25");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabfarmingtime25);
				Destroy(this.gameObject);
			}
			
			if (instantrefuel) {
				GameObject.Find("Player").SendMessage("instantRefuell");
				GameObject.Find("Player").SendMessage("powerupReklam");
				Instantiate(powerupprefabrefuell);
				Destroy(this.gameObject);
			}
		}
	}
}
