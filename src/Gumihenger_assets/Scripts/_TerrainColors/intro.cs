/*
 * Shows a splash scene that loads the scene named in szint after meddig seconds or when Fire1 is
 * pressed.
 */
using UnityEngine;

[System.Serializable]
public class intro : MonoBehaviour {
	public bool skip;
	public float meddig = 4.0f;
	public float ido;
	public string szint = "loadlevelselectingscreen";
	
	public void Update (){
		ido += Time.deltaTime;
		if(ido > meddig){
			skip = true;
		}
		
		if(skip == true){
			Application.LoadLevel(szint);
		}
		
		// This press is checked after the load, so the load happens on the next frame.
		if (Input.GetButton ("Fire1")) {
			skip = true;
		}
	}
}
