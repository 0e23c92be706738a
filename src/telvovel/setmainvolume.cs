/*
 * Declares a component whose only member here is an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class setmainvolume : MonoBehaviour {

	public virtual void Main () {
	}
	
}
