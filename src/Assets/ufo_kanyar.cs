/*
 * Spins its object about Y and destroys eltuntetendo after a frame count.
 */
using UnityEngine;

[System.Serializable]
public class ufo_kanyar : MonoBehaviour {
	public float orbitSpeed=60f;
	public int timertol;
	public int timeot=2000;
	public GameObject eltuntetendo;
	public Transform myTransform;
	
	public void Awake(){
		myTransform = transform;
	}

	
	public void Update () {
		myTransform.Rotate(0, orbitSpeed * Time.deltaTime, 0);
		// Counts frames, not seconds: timeot 2000 is about 33 seconds at 60 fps.
		timertol++;
		if(timertol>timeot)Destroy(eltuntetendo);
	}
}
