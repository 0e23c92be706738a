/*
 * Writes the device orientation, prefixed with a label, into the GUIText on ori every frame.
 */
using UnityEngine;

[System.Serializable]
public class orientation : MonoBehaviour {
	
	private GUIText gui;
	
	public GameObject ori;
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
		(ori.GetComponent (typeof(GUIText))as GUIText).text = ("Device Orientation " + Input.deviceOrientation);
		
	}
}
