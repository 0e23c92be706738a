/*
 * Fires rocket clones from the playerlight object's pose. Jump fires immediately, while a tap on
 * button fires only once ido exceeds 40. After three shots the rocketbutton-tagged object is
 * hidden and the count resets to 3.
 */
using UnityEngine;

[System.Serializable]
public class rocketbutton : MonoBehaviour {

	public Joystick button ;
	public int ido ;
	public Transform honnan ;
	public Transform rocket ;
	public int number = 3;
	
	public virtual void  Awake (){
	 honnan = GameObject.FindWithTag("playerlight").transform ;
	}
	
	public virtual void  FixedUpdate (){
		ido ++;
		}
		
	public virtual void Update ()  {
		if(!honnan) honnan = GameObject.FindWithTag("playerlight").transform ;
		if (Input.GetButtonDown("Jump")){
			ido=0;
			Instantiate (rocket, honnan.position, honnan.rotation);
			number--;
		}
		if (button.tapCount>= 1 ) {
			// ido counts FixedUpdate steps since the last shot; at Unity's default 0.02 s step, 40
			// steps is 0.8 s.
			if(ido>40) {
				ido=0;
				Instantiate (rocket, honnan.position, honnan.rotation);
				number--;
			}
		}
		if(number<1){
			GameObject.FindWithTag("rocketbutton").SetActive (false);
			number=3;
	}
	}
	
}
