/*
 * Spawns the chosen vehicle at the object tagged startingpoz once no Player-tagged object exists.
 * It then names the vehicle "Player" and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class instanciate_player : MonoBehaviour {
	
	private int playernumber = 1;
	
	public Transform startingpoint;
	
	public GameObject[] vehicles;
	
	
	// eleg karakker jea valasztasa csak
	
	public void Awake(){
		// The saved "vehicle" value indexes vehicles and falls back to 1 when unset, so the array
		// needs at least two entries.
		playernumber = PlayerPrefs.GetInt("vehicle", playernumber);
		startingpoint = GameObject.FindWithTag("startingpoz").transform;
	}
	
	public void Update (){
		if(!GameObject.FindWithTag("Player")) {
			 
			
		//keletkezteti a kivalasztott karaktert
		GameObject player = (GameObject) Instantiate(vehicles[playernumber], startingpoint.transform.position, startingpoint.transform.rotation);
		player.name = "Player";
			
		// ez a script meghalhat
		Destroy(gameObject);	
		}
	}
}
