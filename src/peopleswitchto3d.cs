/*
 * Plays this object's audio whenever the Player-tagged object is within 10 units, without
 * restarting it while it plays. LateUpdate looks that object up while jatekos is unset, so Update
 * does nothing until the lookup has run.
 */
using UnityEngine;

[System.Serializable]
public class peopleswitchto3d : MonoBehaviour {
	
	public Transform peoples;
	
	public Transform jatekos;
	
	public Transform myTransform;
	
	public virtual void  Awake ()
	{
		myTransform = gameObject.GetComponent (typeof(Transform)) as Transform;
	}

	public virtual void  Update (){
		if (jatekos) {
		float currDist = (jatekos.position - myTransform.position).magnitude;
		
		
			if (10 <= currDist) {
			} else {
				if(audio.isPlaying == false) {
				gameObject.audio.Play();
				}
			}
		}
	}
	
	public virtual void  LateUpdate ()
	{
		if (!jatekos)
	    jatekos = GameObject.FindWithTag ("Player").transform;
	}

	public virtual void  OnTriggerEnter (Collider other)
	{
	}
}
