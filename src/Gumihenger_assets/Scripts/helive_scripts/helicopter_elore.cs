using UnityEngine;

[System.Serializable]
public class helicopter_elore : MonoBehaviour {
	//ennek a scriptnek a feladata hogy a mini auto elore menjen - stabilan
	
	public int speed = -10; //negatiivan ingy megy ututnk hatranzna
	
	public Transform thisTransform;
	
	public int timertol;
	public int timeot = 1500;
	
	public GameObject eltuntetendo;
	
	public void Awake(){
		thisTransform = (Transform) GetComponent(typeof(Transform));
	}
	
	public void Update (){
		// A negative speed moves the object backwards along its forward axis.
		thisTransform.position += thisTransform.forward * speed * Time.deltaTime;
		
		timertol++;
		// timertol counts frames, so 1500 is about 25 seconds at 60 fps and longer at lower frame
		// rates.
		if(timertol > timeot){
			Destroy(eltuntetendo);
		}
	}
}
