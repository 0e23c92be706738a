/*
 * Unless the stored dinamic setting is at least 1, Start destroys dinamic and clones fix here,
 * then removes this component.
 */
using UnityEngine;

[System.Serializable]
public class replace : MonoBehaviour {

	public GameObject dinamic ;
	public GameObject fix ;
	
	
	public virtual void  Start (){
		// The int is compared with 0.5, so only values of 1 or more keep dinamic; a missing key
		// reads as 0.
		if (!(PlayerPrefs.GetInt ("dinamic") >= 0.5f )) {
			Destroy (dinamic);
			Instantiate (fix , transform.position, transform.rotation);
			}
		Destroy (this);
		}
	
}
