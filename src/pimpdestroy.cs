/*
 * Defines empty Start and Update, so it adds no runtime behaviour.
 */
using UnityEngine;

[System.Serializable]
public class pimpdestroy : MonoBehaviour {
	
	public virtual void  Start (){
		
	}
	public virtual void  Update (){
		
	}
}
