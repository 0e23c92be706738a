using UnityEngine;

[System.Serializable]
public class enemi_traktors : MonoBehaviour
{
	public Transform target;
	public Vector3 Anomaly;
	public Transform lastcheckpoint;
	public float atlagspeed = 20;
	public float health = 100;
	public bool mineing;
	public bool rocketing;
	public bool poisoning;
	public bool vegzett;
	private Transform thisTransform;

	void Awake ()
	{
		thisTransform = transform;
	}

	// drives itself toward the next waypoint, the way the traffic car (auto) follows its hova
	void Update ()
	{
		if (!target || health <= 0)
		return;
		thisTransform.position += thisTransform.forward * atlagspeed * Time.deltaTime;
		thisTransform.rotation = Quaternion.Slerp(thisTransform.rotation, Quaternion.LookRotation(target.position + Anomaly - thisTransform.position), Time.deltaTime);
	}
}
