/*
 * When a Player enters this trigger, activates amitkapcsol and destroys magam half the time, but
 * only after a cooldown of more than 70 frames.
 */
using UnityEngine;

[System.Serializable]
public class ufo_kanyar_switch : MonoBehaviour {
	public GameObject amitkapcsol;
	public GameObject magam;
	public int veletlen;
	public bool johetazufo=false;
	public int triggercounter=0;
		
	public void Update (){
		
		triggercounter++;
		if(triggercounter>70)johetazufo=true;
		
	}
	
	public void OnTriggerEnter(Collider other){
		if(other.gameObject.CompareTag("Player")){
			if(johetazufo){
				// The integer overload of Random.Range excludes the upper bound, so the result is
				// 0 or 1.
				veletlen=Random.Range(0,2);
				if(veletlen<1){
					amitkapcsol.SetActive(true);
					Destroy(magam);
				}
			}
			// Every Player entry restarts the cooldown, whether or not the switch fired.
			triggercounter=0;
			johetazufo=false;
		}
	}
		
}
