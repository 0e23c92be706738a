/*
 * Drops mines at the object tagged mineposition when a fire or jump button is pressed or the
 * on-screen button is tapped. After two drops, it disables the object tagged minebutton.
 */
using UnityEngine;

[System.Serializable]
public class minebutton : MonoBehaviour {
public Joystick button;
public int ido;
public Transform honnan;
public Transform mine;
public int number=2;

public virtual void  Awake (){
honnan = GameObject.FindWithTag("mineposition").transform;
		}
public virtual void  FixedUpdate (){
				// Counts physics steps since the last drop and is used as a cooldown.
				ido++;
		}
		public virtual void  Update (){
		if(!honnan)honnan = GameObject.FindWithTag("mineposition").transform;
				if(Input.GetButtonDown("Fire1")||Input.GetButtonDown("Fire2")||Input.GetButtonDown("Fire3")||Input.GetButtonDown("Jump")){
				ido=0;
				Instantiate(mine, honnan.position, honnan.rotation);
				number--;
				}
			
				// A tap needs more than 40 physics steps since the last drop, which is about 0.8
				// seconds at the default 0.02-second step. Keyboard buttons skip this check.
				if (button.tapCount >= 1 && ido>40){
				ido=0;
				Instantiate(mine, honnan.position, honnan.rotation);
				number--;
				}
			
			// The count goes back to 2 when the button object is disabled.
			if(number<1){
			GameObject.FindWithTag("minebutton").SetActive(false);
			number=2;
			}
	}
public virtual void  Main (){}
}
