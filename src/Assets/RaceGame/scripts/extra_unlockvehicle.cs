/*
 * Runs a spinning pickup that unlocks one saved vehicle slot the first time the Player touches it.
 * Awake turns the saved "raceunlocked" value into the slot index maxeztazautot. Update spins the
 * pickup and counts idozito down every frame; when idozitett is set, it shrinks the pickup in the
 * last second and then destroys it. OnTriggerEnter uses felvett so that only the first contact
 * starts Unlockvehicle. Unlockvehicle starts DisplayAd, writes the unlock to PlayerPrefs and
 * destroys the pickup 10 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class extra_unlockvehicle : MonoBehaviour {

	public float rotateSpeed = 90;
	public int difficulty = 35;
	private int maxeztazautot;
	public float idozito = 60.0f;
	public bool idozitett = true;
	private bool felvett;


	public  void Awake (){

		
		difficulty = PlayerPrefs.GetInt("raceunlocked");
		// Most slots are shared by two values: 16 gives 9, 15 and 14 give 8, and so on down to 5
		// and 4, which give 3. Then 3 gives 2, 2 gives 1 and 1 gives 0. A value outside 1–16
		// leaves maxeztazautot at 0.
		if(difficulty == 16) maxeztazautot = 9;
		if(difficulty == 15) maxeztazautot = 8;
		if(difficulty == 14) maxeztazautot = 8;
		if(difficulty == 13) maxeztazautot = 7;
		if(difficulty == 12) maxeztazautot = 7;
		if(difficulty == 11) maxeztazautot = 6;
		if(difficulty == 10) maxeztazautot = 6;
		if(difficulty == 9) maxeztazautot = 5;
		if(difficulty == 8) maxeztazautot = 5;
		if(difficulty == 7) maxeztazautot = 4;
		if(difficulty == 6) maxeztazautot = 4;
		if(difficulty == 5) maxeztazautot = 3;
		if(difficulty == 4) maxeztazautot = 3;
		if(difficulty == 3) maxeztazautot = 2;
		if(difficulty == 2) maxeztazautot = 1;
		if(difficulty == 1) maxeztazautot = 0;
	}

	public  void Update (){

		
		transform.Rotate(0, rotateSpeed*Time.deltaTime, 0);
		// The countdown runs even when idozitett is false; only the shrink and the destroy depend
		// on it.
		idozito -= Time.deltaTime;
		if(idozitett)
		{
			if(idozito < 1)
			{
				// In the final second the scale drops by about 1.1 per second on each axis.
				transform.localScale = transform.localScale - new Vector3(1.1f, 1.1f, 1.1f)*Time.deltaTime;
			}
		}
		if(idozitett)
		{
			if(idozito < 0.001f)
			{
				Object.Destroy(gameObject);
			}
		}
	}

	public  void OnTriggerEnter ( Collider  other  ){

		
		if(other.gameObject.CompareTag("Player") && !felvett)
		{
			// felvett is set before the coroutine starts, so repeated trigger entries cannot
			// unlock or count twice.
			felvett = true;
			StartCoroutine_Auto(Unlockvehicle());
		}
	}

	public   IEnumerator  DisplayAd (){

		
		// After 6 seconds each manager is messaged only if an object with that name exists.
		yield return new WaitForSeconds(6);
		if(GameObject.Find("AD_Manager"))
		{
			GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("ShowAdmob");
		}
		if(GameObject.Find("TR_Manager"))
		{
			GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("InterstitialCalled", "UnlockVehicle");
		}
	}

	public   IEnumerator  Unlockvehicle (){

		
		StartCoroutine_Auto(DisplayAd());
		// The key is built from the slot index, so slot 4 uses "vehicle4unlocked".
		if(PlayerPrefs.GetInt("vehicle"+maxeztazautot+"unlocked") == 1)
		{
			(GameObject.Find("GUImessage").GetComponent(typeof(message))as message).szoveg.text = "Try Again Later!";
			(GameObject.Find("GUImessage").GetComponent(typeof(message))as message).refreshunlockstart = true;
			(GameObject.Find("powerupbutton").GetComponent(typeof(powerupbutton))as powerupbutton).refresh = true;
			yield return new WaitForSeconds(10);
			Object.DestroyObject(gameObject);
		}
		if(PlayerPrefs.GetInt("vehicle"+maxeztazautot+"unlocked") == 0)
		{
			// Setting the flag before the count is raised means a second pickup for the same slot
			// takes the "Try Again Later!" branch instead.
			PlayerPrefs.SetInt("vehicle"+maxeztazautot+"unlocked", 1);
			(GameObject.Find("GUImessage").GetComponent(typeof(message))as message).szoveg.text = "New Vehicle Unlocked!";
			PlayerPrefs.SetInt("unlockedvehiclesnumber", (PlayerPrefs.GetInt("unlockedvehiclesnumber")+1));
			(GameObject.Find("GUImessage").GetComponent(typeof(message))as message).refreshunlockstart = true;
			(GameObject.Find("powerupbutton").GetComponent(typeof(powerupbutton))as powerupbutton).refresh = true;
			if(GameObject.Find("TR_Manager"))
			{
				GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("TractorUnlocked", "vehicle"+maxeztazautot);
			}
			yield return new WaitForSeconds(10);
			Object.DestroyObject(gameObject);
		}
	}

	public  void Main (){

		
	}
}
