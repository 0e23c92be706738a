/*
 * Attaches cloned light objects to tagged scene objects. On Awake it clones reflektor under each
 * object tagged ellenfel1light through ellenfel18light, and clones reflektorforplayer above a
 * dummy-tagged object. After that, Update checks every frame: while no playerreflectorison-tagged
 * object exists and a playerlight-tagged object does, it clones reflektorforplayer under that
 * object and destroys magam. The code only reads the three public fields and never assigns them.
 * Tags that are absent from the scene are skipped, so a scene can use any subset of the eighteen
 * enemy tags.
 */
using UnityEngine;

[System.Serializable]
public class reflectorswitchon : MonoBehaviour {

	/// <summary>
	/// Template cloned under each ellenfelNlight-tagged object; because Instantiate is given a
	/// Transform, the clone comes back as a Transform and can be reparented directly.
	/// </summary>
	public Transform reflektor ; 
	/// <summary>
	/// Template used both for the dummy-tagged object in Awake and for the playerlight-tagged
	/// object in Update.
	/// </summary>
	public Transform reflektorforplayer ;
	/// <summary>
	/// Destroyed by Update once the player light clone exists; if this is the object holding this
	/// component, its Update stops after that frame.
	/// </summary>
	public GameObject magam ;
	
	/// <summary>
	/// Runs once when the component loads, so only objects carrying these tags at that moment
	/// receive a light.
	/// </summary>
	public virtual void  Awake (){
		// FindWithTag returns one active object or null, so at most one light is made per tag even
		// if several objects share it; a null result skips the tag.
		if (GameObject.FindWithTag ("ellenfel1light")){
			// The clone starts at the tagged object's exact position and rotation, so after
			// parenting it sits at zero local offset and follows that object.
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel1light").transform.position, GameObject.FindWithTag ("ellenfel1light").transform.rotation);
			// Assigning parent keeps the clone's world pose, which already matches the parent, so
			// no local adjustment is needed.
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel1light").transform;
			}
		if (GameObject.FindWithTag ("ellenfel2light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel2light").transform.position, GameObject.FindWithTag ("ellenfel2light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel2light").transform;
			}
		if (GameObject.FindWithTag ("ellenfel3light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel3light").transform.position, GameObject.FindWithTag ("ellenfel3light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel3light").transform;
			}
		if (GameObject.FindWithTag ("ellenfel4light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel4light").transform.position, GameObject.FindWithTag ("ellenfel4light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel4light").transform;
			}
		if (GameObject.FindWithTag ("ellenfel5light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel5light").transform.position, GameObject.FindWithTag ("ellenfel5light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel5light").transform;
			}
		if (GameObject.FindWithTag ("ellenfel6light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel6light").transform.position, GameObject.FindWithTag ("ellenfel6light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel6light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel7light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel7light").transform.position, GameObject.FindWithTag ("ellenfel7light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel7light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel8light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel8light").transform.position, GameObject.FindWithTag ("ellenfel8light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel8light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel9light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel9light").transform.position, GameObject.FindWithTag ("ellenfel9light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel9light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel10light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel10light").transform.position, GameObject.FindWithTag ("ellenfel10light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel10light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel11light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel11light").transform.position, GameObject.FindWithTag ("ellenfel11light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel11light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel12light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel12light").transform.position, GameObject.FindWithTag ("ellenfel12light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel12light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel13light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel13light").transform.position, GameObject.FindWithTag ("ellenfel13light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel13light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel14light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel14light").transform.position, GameObject.FindWithTag ("ellenfel14light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel14light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel15light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel15light").transform.position, GameObject.FindWithTag ("ellenfel15light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel15light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel16light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel16light").transform.position, GameObject.FindWithTag ("ellenfel16light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel16light").transform;
			}			
		if (GameObject.FindWithTag ("ellenfel17light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel17light").transform.position, GameObject.FindWithTag ("ellenfel17light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel17light").transform;
			}			
			if (GameObject.FindWithTag ("ellenfel18light")){
			var fenyszoro = (Transform) Instantiate (reflektor, GameObject.FindWithTag ("ellenfel18light").transform.position, GameObject.FindWithTag ("ellenfel18light").transform.rotation);
			fenyszoro.parent = GameObject.FindWithTag ("ellenfel18light").transform;
			}			
		// The dummy-tagged object gets the player template rather than reflektor.
		if (GameObject.FindWithTag ("dummy")){
			// The (0,5,-9) offset is added in world space and is not turned by the dummy's
			// rotation: a dummy at (10,0,20) gets a clone at (10,5,11) whichever way it faces.
			var fenyszoro2 = (Transform) Instantiate (reflektorforplayer, GameObject.FindWithTag ("dummy").transform.position+new Vector3(0,5,-9), GameObject.FindWithTag ("dummy").transform.rotation);
			// Parenting keeps that world offset, so the clone stays at the same spot relative to
			// the dummy as the dummy moves.
			fenyszoro2.parent = GameObject.FindWithTag ("dummy").transform;
			}			
		}
	
	public virtual void Update ()  {
		// Any active object tagged playerreflectorison makes this frame do nothing.
		if ( !GameObject.FindWithTag ("playerreflectorison")  ){
			if ( GameObject.FindWithTag ("playerlight")  ){
		// Placed at the playerlight object's exact pose, with no offset, unlike the dummy case.
		var fenyszoro2 = (Transform) Instantiate (reflektorforplayer, GameObject.FindWithTag ("playerlight").transform.position, GameObject.FindWithTag ("playerlight").transform.rotation);
			fenyszoro2.parent = GameObject.FindWithTag ("playerlight").transform;
			// Destroy is deferred until after the current Update loop, so the rest of this frame
			// still runs.
			Destroy (magam);
				}		 
		}
	}
}
