using UnityEngine;

[System.Serializable]
public class villam_scrypt : MonoBehaviour {
	
	public float timeOut = .5f;
	public bool detachChildren = false;
	
	public void Awake() {
		// Destroys the object timeOut seconds after Awake; Invoke looks DestroyNow up by name.
		Invoke("DestroyNow", timeOut);
	}

	public void Update () {
		transform.Rotate(0, 360 * Time.deltaTime, 0);
	}
	
	public void DestroyNow()
	{
		// When killing this plugin, allow child objects to live on:
		if (detachChildren){
			transform.DetachChildren();
		}
		DestroyObject(gameObject);
	}
}
