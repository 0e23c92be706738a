/*
 * Works like a chance spawner on player entry with a frame cooldown. The spawn point is shifted
 * along world Z by a random amount.
 */
using UnityEngine;

[System.Serializable]
public class instanciate_things_trigger : MonoBehaviour {
	
	public Transform ide;
	public GameObject amit;
	public GameObject magam;
	public int veletlen;
	public Vector3 modosit;
	
	public bool bekapcsolhat;
	public int triggercounter;
	
	public void Update (){
		triggercounter++;
		// The offset is rerolled every frame and uses the integer Range, so it is one of -2, -1, 0
		// or 1.
		modosit = new Vector3(0, 0, UnityEngine.Random.Range(-2,2));
		if(triggercounter > 70) bekapcsolhat = true;
	}
		
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.CompareTag("Player")){
			if(bekapcsolhat){
				// Only -2 and -1 pass the check below, so about half the entries spawn amit.
				veletlen = UnityEngine.Random.Range(-2,2);
				if(veletlen < 0){
					Instantiate(amit, ide.transform.position + modosit, ide.transform.rotation);
					Destroy(magam);
				}
			}
			triggercounter = 0;
			bekapcsolhat = false;
		}
	}
	
}
