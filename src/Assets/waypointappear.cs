/*
 * Spawns waypointmarkerobject at each waypoint, one per frame, when the waypoints preference is
 * on, then destroys sajatmagam.
 */
using UnityEngine;

[System.Serializable]
public class waypointappear : MonoBehaviour {
	public Transform waypointmarkerobject;
	public Transform[] waypoints;
	public int darab;
	public bool done=false;
	public bool waypointsshouldappear;
	public GameObject sajatmagam;
	
	
	
	public void Start (){
		// The stored int is compared with 0.5, so 1 or more turns markers on and 0 or less removes
		// this object.
		if(PlayerPrefs.GetInt("waypoints")>0.5f)waypointsshouldappear=true;
		if(PlayerPrefs.GetInt("waypoints")<0.5f){
			waypointsshouldappear=false;
			Destroy(sajatmagam);
		}
	}
	
	public void Update () {
		if(waypointsshouldappear){
			if(!done){
				// One marker per frame: five waypoints finish on the fifth frame, and done is set
				// and the object destroyed in that same frame.
				if(darab<waypoints.Length){
					Instantiate(waypointmarkerobject,waypoints[darab].position+new Vector3(0,0,0),waypoints[darab].rotation);
					darab++;
				}
				if(darab>=waypoints.Length)
					done=true;
			}
			if(done)
				Destroy(sajatmagam);
		}
	}
}
