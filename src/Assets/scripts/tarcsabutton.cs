/*
 * On any Fire1, Fire2, Fire3 or Jump press, or a tap on the tarcsabutton Joystick, clears the
 * target of the tarcsafollow on the tarcsa object, which stops it following, then hides the
 * button.
 */
using UnityEngine;

[System.Serializable]
public class tarcsabutton : MonoBehaviour {
	
	public Joystick button;

	void  Start (){
	button = (Joystick)GameObject.FindWithTag("tarcsabutton").GetComponent(typeof(Joystick)); 
		}
		


		 void Update () {

		if ( Input.GetButtonDown("Fire1") || Input.GetButtonDown("Fire2") || Input.GetButtonDown("Fire3")|| Input.GetButtonDown("Jump") || button.tapCount>=1 )
		{
			tarcsafollow tarcsafollow2 = (tarcsafollow)GameObject.FindWithTag("tarcsa").GetComponent(typeof(tarcsafollow));
			tarcsafollow2.target = null;

			GameObject.FindWithTag("tarcsabutton").SetActive (false);
		  		
		}
		 }
}
