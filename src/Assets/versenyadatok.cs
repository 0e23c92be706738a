/*
 * Holds two public counters, numberoflaps defaulting to 2 and lap starting at 1.
 */
using UnityEngine;

[System.Serializable]
public class versenyadatok : MonoBehaviour {

	public int numberoflaps=2;
	public int lap=1;
	
}
