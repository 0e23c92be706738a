/*
 * Spawns a skidmark prefab at most once every kesleltet seconds, and only when the tiretracks
 * setting is 1 or more and a 0.5-unit ray down from skidcoll hits something.
 */
using UnityEngine;

[System.Serializable]
public class tireskidmarks : MonoBehaviour
{
	public Transform skidmark;
	public BoxCollider skidcoll;
	public float kesleltet=0.075f;
	public float ido = 0;
	
	public virtual void  Awake (){}
	
	public virtual void  FixedUpdate (){
		ido += Time.deltaTime;
		if(kesleltet>=ido){} else {
			
			RaycastHit hit = new RaycastHit ();
			if (PlayerPrefs.GetInt("tiretracks") > 0.5f && Physics.Raycast (skidcoll.transform.position, -skidcoll.transform.up, out hit, 0.5f)) {
				
				Object.Instantiate(skidmark, transform.position + new Vector3(0, -0.1f, -0.5f), transform.rotation);
				// The timer resets only when a mark is spawned, so after a gap the next ground
				// contact spawns a mark immediately.
				ido = 0;
			}
		}
	}
}
