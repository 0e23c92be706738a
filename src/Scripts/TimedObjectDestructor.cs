using UnityEngine;

/*
	This script destroys the game object that it is attached to.
	There is an optional parameter that allows you to specify a time at
	which the object will be destroyed.
*/
[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
	
	//This is the time in seconds at which the object will be automatically destroyed.
	public float timeOut=0.5f;
	//This toggle indicates whether or not the this object should detach its children objects before
	//destroying itself
	public bool detachChildren;
	
	/// <summary>
	/// The countdown starts in Awake, so changing timeOut afterwards does not move it.
	/// </summary>
	public virtual void  Awake (){
		//Set the object to self destruct after timeOut seconds
		Invoke ("DestroyNow", timeOut);
	}
	
	//This function simply destroys the game object.
	public virtual void  DestroyNow (){
		// Detached children are not destroyed with this object and stay in the scene.
		if (detachChildren) {
			transform.DetachChildren ();
		}
		DestroyObject (gameObject);
		
	}
}
