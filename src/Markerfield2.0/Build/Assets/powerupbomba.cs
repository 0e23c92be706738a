/*
 * A pickup carrier that makes a weighted random draw in Start to choose one of eight prefabs. The
 * first time it collides with an object tagged "Terrain", it spawns that prefab at its own
 * position and rotation and destroys itself. Collisions with anything else are ignored, so the
 * choice is kept until it touches terrain.
 */
using UnityEngine;

public class powerupbomba : MonoBehaviour {
	public Transform powerup;
	public Transform powerupprefabspeed;
	public Transform powerupprefabshield;
	public Transform powerupprefabrocket;
	public Transform powerupprefabrepair;
	public Transform powerupprefabmine;
	public Transform powerupprefabthunder;
	public Transform powerupprefabunlocker;
	public Transform powerupprefabvehicleunlocker;
	public bool speed;
	/// <summary>
	/// Relative weights; the defaults sum to 61, so speed has a 10/61 chance.
	/// </summary>
	public int speedaranyszam = 10;
	public bool shield;
	public int shieldaranyszam = 10;
	public bool rocket;
	public int rocketaranyszam = 5;
	public bool repair;
	public int repairaranyszam = 10;
	public bool mine;
	public int minearanyszam = 10;
	public bool thunder;
	public int thunderaranyszam = 10;
	public bool unlocker;
	public int unlockeraranyszam = 3;
	public bool vehicleunlocker;
	public int vehicleunlockeraranyszam = 3;
	public int veletlen;
	public int maxaranyszam;
	
	void Start () {
		maxaranyszam = speedaranyszam + shieldaranyszam  + rocketaranyszam
		+ repairaranyszam + minearanyszam + thunderaranyszam +
		unlockeraranyszam + vehicleunlockeraranyszam;
		// Integer range with an exclusive top, so veletlen is 1..maxaranyszam.
		veletlen = Random.Range(1,maxaranyszam + 1);
		// The same cascade as the other pickup: the flag moves on to the next prefab each time
		// veletlen exceeds the running sum. Example with the defaults: 23 passes 10 and 20 but not
		// 25, so rocket is chosen.
		if (veletlen >= 0) speed = true;
		if (veletlen > speedaranyszam) {
			speed = false;
			shield = true;
		}
		
		if (veletlen > speedaranyszam + shieldaranyszam) {
			shield = false;
			rocket = true;
		}
		
		if (veletlen > speedaranyszam + shieldaranyszam + rocketaranyszam) {
			rocket = false;
			repair = true;
		}
		
		if (veletlen > speedaranyszam + shieldaranyszam + rocketaranyszam
			+ repairaranyszam) {
			repair = false;
			mine = true;
		}
		
		if (veletlen > speedaranyszam + shieldaranyszam + rocketaranyszam
			+ repairaranyszam + minearanyszam) {
			mine = false;
			thunder = true;
		}
		
		if (veletlen > speedaranyszam + shieldaranyszam + rocketaranyszam
			+ repairaranyszam + minearanyszam + thunderaranyszam) {
			thunder = false;
			unlocker = true;
		}
		
		// With the defaults this threshold is 58, so only 59, 60 and 61 give vehicleunlocker.
		if (veletlen > speedaranyszam + shieldaranyszam + rocketaranyszam
			+ repairaranyszam + minearanyszam + thunderaranyszam + unlockeraranyszam) {
			unlocker = false;
			vehicleunlocker = true;
 		}
	}
	void OnCollisionEnter (Collision collision) {
		// Only terrain contact spawns the prefab; the branch for the chosen flag then destroys
		// this object.
		if (collision.gameObject.CompareTag("Terrain")) {
			if (speed) {
				Instantiate(powerupprefabspeed, transform.position, this.transform.rotation);
				DestroyObject(this.gameObject);
			}
			if (shield) {
				Instantiate(powerupprefabshield, transform.position, this.transform.rotation);
				DestroyObject(this.gameObject);
			}
			if (rocket) {
				Instantiate(powerupprefabrocket, transform.position, this.transform.rotation);
				DestroyObject(this.gameObject);
			}
			if (repair) {
				Instantiate(powerupprefabrepair, transform.position, this.transform.rotation);
				DestroyObject(this.gameObject);
			}
			if (mine) {
				Instantiate(powerupprefabmine, transform.position, this.transform.rotation);
				DestroyObject(this.gameObject);
			}
			if (thunder) {
				Instantiate(powerupprefabthunder, transform.position, this.transform.rotation);
				DestroyObject(this.gameObject);
			}
			if (unlocker) {
				Instantiate(powerupprefabunlocker, transform.position, this.transform.rotation);
				DestroyObject(this.gameObject);
			}
			if (vehicleunlocker) {
				Instantiate(powerupprefabvehicleunlocker, transform.position, this.transform.rotation);
				DestroyObject(this.gameObject);
			}
		}
	}
}
