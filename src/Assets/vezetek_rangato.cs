/*
 * Sways its object back and forth: while oda is set it rotates about Z and grows in Y, and while
 * vissza is set it does the reverse. The two flags swap whenever the Y scale leaves the band from
 * kilenglimitmin to kilenglimitmax.
 */
using UnityEngine;

[System.Serializable]
public class vezetek_rangato : MonoBehaviour {
	public float kileng=10f;
	public float kilengfelle=.1f;
	public float kilenglimitmax=8f;
	public float kilenglimitmin=6f;
	public bool oda=true;
	public bool vissza=false;
	public float kbspeed=50f;
	private float speed=50f;
	
	public void Awake (){
		// Randomises speed within 10 of kbspeed, e.g. 40 to 60 at the default, so copies sway out
		// of step.
		speed=Random.Range(kbspeed-10,kbspeed+10);
	}
	
	public void Update (){
		if(oda){
			// At the defaults the object turns 10 × 50 = 500 degrees per second and its scale
			// changes by 0.1 × 50 = 5 per second.
			transform.Rotate(0,0,kileng*Time.deltaTime*speed);
			transform.localScale+=new Vector3(0,kilengfelle*Time.deltaTime*speed,0);
			if(kilenglimitmax<transform.localScale.y){
				oda=false;
				vissza=true;
			}
		}
		// Checked in the same frame as oda, so a direction swap takes its first reverse step at
		// once.
		if(vissza){
			transform.Rotate(0,0,-kileng*Time.deltaTime*speed);
			transform.localScale-=new Vector3(0,kilengfelle*Time.deltaTime*speed,0);
			if(kilenglimitmin>transform.localScale.y){
				vissza=false;
				oda=true;
			}
		}
	}
}
