/*
 * Flips stoppergomb on each Joystick tap, ignoring taps within 30 frames of the last flip.
 * LateUpdate clears tapCount so each tap counts once.
 */
using UnityEngine;

[System.Serializable]
public class stopperbutton : MonoBehaviour {

public Joystick pausebutton;

public bool stoppergomb;

public int kesobb2;

	void Awake () {
	pausebutton = (Joystick)gameObject.GetComponent(typeof(Joystick));
	}
	
	void Update () {
	
	kesobb2+=1;
	
	if (pausebutton.tapCount>=1 && stoppergomb==false && kesobb2>30){
		stoppergomb=true;	
		kesobb2 = 0;	
	}
	
		if (pausebutton.tapCount>=1 && stoppergomb==true && kesobb2>30){
		stoppergomb=false;	
		kesobb2 = 0;
}

	}
	
	void LateUpdate() {
		pausebutton.tapCount = 0;

	}
	
	

}
