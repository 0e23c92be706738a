/*
 * A pickup that unlocks up to three pimp entries in PlayerPrefs when the player enters its
 * trigger, then spawns effect six units above itself and destroys itself. An object tagged
 * ellenfel1 to ellenfel18 that enters only spawns the effect and destroys the pickup, unlocking
 * nothing. On Start the pickup removes itself if the pimpnumber1 entry is already unlocked.
 */
using UnityEngine;

[System.Serializable]
public class blacksheep : MonoBehaviour
{
	public int pimpnumber1;
	public int pimpnumber2;
	public int pimpnumber3;
	public Transform effect;
	
	public Transform magam;
	
	
	//Start is called before the first frame update
	public virtual void  Start (){
	magam = (Transform) GetComponent (typeof(Transform));
	// Any stored value of 1 or more counts as unlocked, while a missing key reads 0 and keeps the
	// pickup.
	if (PlayerPrefs.GetInt ("pimp" + pimpnumber1 + "unlocked") > 0.5f) DestroyObject (gameObject);
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
 if (other.gameObject.CompareTag ("Player")) {
	// A number of 0 is skipped, so one pickup can unlock one, two or three entries.
	if (pimpnumber1 != 0) PlayerPrefs.SetInt("pimp" + pimpnumber1 + "unlocked", 1);
	if (pimpnumber2 != 0) PlayerPrefs.SetInt("pimp" + pimpnumber2 + "unlocked", 1);
	if (pimpnumber3 != 0) PlayerPrefs.SetInt("pimp" + pimpnumber3 + "unlocked", 1);
	Instantiate(effect, magam.position + new Vector3 (0,6,0), effect.rotation);
	DestroyObject(gameObject);
	}
 if (other.gameObject.CompareTag ("ellenfel1") || other.gameObject.CompareTag ("ellenfel2") || 
		other.gameObject.CompareTag ("ellenfel3") || other.gameObject.CompareTag ("ellenfel4") || other.gameObject.CompareTag ("ellenfel5") || 
		other.gameObject.CompareTag ("ellenfel6") || other.gameObject.CompareTag ("ellenfel7") || other.gameObject.CompareTag ("ellenfel8") ||
		other.gameObject.CompareTag ("ellenfel9") || other.gameObject.CompareTag ("ellenfel10") || other.gameObject.CompareTag ("ellenfel11") || 
		other.gameObject.CompareTag ("ellenfel12") || other.gameObject.CompareTag ("ellenfel13") || other.gameObject.CompareTag ("ellenfel14") || other.gameObject.CompareTag ("ellenfel15") ||
		other.gameObject.CompareTag ("ellenfel16") || other.gameObject.CompareTag ("ellenfel17") || other.gameObject.CompareTag ("ellenfel18"))
	{
	// Unlike the player branch, the effect spawns at the pickup's own position and rotation.
	Instantiate(effect, magam.position, magam.rotation);
	DestroyObject(gameObject);
	}
	}
}
