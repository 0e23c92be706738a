/*
 * Attaches a component whose Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class verzik : MonoBehaviour {
	
	public void Start () {
		
	}
	
	public void Update () {
		
	}
}
