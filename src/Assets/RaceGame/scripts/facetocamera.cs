/*
 * Turns the object toward the camera every frame, looking up the MainCamera-tagged object whenever
 * target is unset.
 */
using UnityEngine;

[System.Serializable]
public class facetocamera : MonoBehaviour {

	public Transform target;

	public  void Update (){

		
		if(!target)
		{
			target = GameObject.FindWithTag("MainCamera").transform;
		}
		transform.LookAt(target);
	}

	public  void Main (){

		
	}
}
