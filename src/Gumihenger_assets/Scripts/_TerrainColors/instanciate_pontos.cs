/*
 * When the player enters this trigger after a cooldown, it may spawn amit at the ide transform and
 * destroy magam.
 */
using UnityEngine;

[System.Serializable]
public class instanciate_pontos : MonoBehaviour {
	
	public Transform ide;
	public GameObject amit;
	public GameObject magam;
	public int veletlen;
	
	public bool bekapcsolhat;
	public int triggercounter;
	
	public void Update (){
		triggercounter++;
		// The cooldown counts frames, not seconds.
		if(triggercounter > 70) bekapcsolhat = true;
	}
		
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.CompareTag("Player")){
			if(bekapcsolhat){
				// The integer Range excludes its top value, so the roll is -2 to 1 and amit spawns
				// on half of the rolls.
				veletlen = UnityEngine.Random.Range(-2,2);
				if(veletlen < 0){
					Instantiate(amit, ide.transform.position, ide.transform.rotation);
					Destroy(magam);
				}
			}
			triggercounter = 0;
			bekapcsolhat = false;
		}
	}
}
