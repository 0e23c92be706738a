/*
 * Opens the cim URL when the Joystick component on the same object reports a tap, at most once per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class bannerbutton : MonoBehaviour
{
	public string cim="https://play.google.com/store/apps/developer?id=Sample+Studio";
	
	private Joystick gomb;
	private float ido;
	public virtual void  Awake (){
		gomb = (Joystick)gameObject.GetComponent(typeof(Joystick));
	}
	public virtual void  Update (){
	ido+=Time.deltaTime;
		// ido starts at 0 and is reset after each open, so taps within a second of start or of the
		// last open are ignored.
		if(gomb.tapCount>=1 && ido > 1){
			Application.OpenURL(cim);
			ido = 0;}
	}
}
