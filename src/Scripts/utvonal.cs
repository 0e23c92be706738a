/*
 * A waypoint that routes objects tagged auto. Each auto that enters is sent to hova, or to hova2
 * at a branch, and records this waypoint as ittvoltam; if it just came from the chosen target, it
 * is sent to hova_visszafele instead. Each visit also gives the auto a random sideways offset,
 * veletlen.
 */
using UnityEngine;

[System.Serializable]
public class utvonal : MonoBehaviour
{
	public Vector3 veletlen;
	public Transform thisTransform;
	public Transform hova;
	public Transform hova2;
	public Transform hova_visszafele;
	
	public bool elagazas;
	public virtual void  Awake (){
 thisTransform = (Transform) GetComponent(typeof(Transform));
 // Assigning hova2 in the Inspector turns this point into a branch.
 if(hova2) elagazas = true;
	}
	public virtual void  OnTriggerEnter ( Collider other  ){
// Random.Range with ints excludes the maximum, so the x offset is -1, 0 or 1.
veletlen = new Vector3(Random.Range(-1, 2),0,0);
	int esely; 
	// At a branch esely is 0 to 9, so 5 to 9 picks hova and 0 to 4 picks hova2; without a branch,
	// 10 always picks hova.
	if(elagazas) esely = Random.Range(0, 10); else esely = 10;
		if(other.gameObject.CompareTag("auto")){
			// ittvoltam holds the waypoint the auto came from, so an auto arriving from hova is
			// turned toward hova_visszafele instead of back to hova.
			if (esely >= 5)
			   if(((auto) other.gameObject.GetComponent(typeof(auto))).ittvoltam == hova)
			{((auto) other.gameObject.GetComponent(typeof(auto))).hova = hova_visszafele;
			((auto) other.gameObject.GetComponent(typeof(auto))).ittvoltam = thisTransform;
			((auto) other.gameObject.GetComponent(typeof(auto))).veletlen = veletlen;
			} else {
			((auto) other.gameObject.GetComponent(typeof(auto))).hova = hova;
			((auto) other.gameObject.GetComponent(typeof(auto))).ittvoltam = thisTransform;
			((auto) other.gameObject.GetComponent(typeof(auto))).veletlen = veletlen;
			}
			if (esely < 5)
				if(((auto) other.gameObject.GetComponent(typeof(auto))).ittvoltam == hova2){
			((auto) other.gameObject.GetComponent(typeof(auto))).hova = hova_visszafele;
			((auto) other.gameObject.GetComponent(typeof(auto))).ittvoltam = thisTransform;
			((auto) other.gameObject.GetComponent(typeof(auto))).veletlen = veletlen;
			}else {
			((auto) other.gameObject.GetComponent(typeof(auto))).hova = hova2;
				((auto) other.gameObject.GetComponent(typeof(auto))).ittvoltam = thisTransform;
				((auto) other.gameObject.GetComponent(typeof(auto))).veletlen = veletlen;
			}
		}
	}
}
