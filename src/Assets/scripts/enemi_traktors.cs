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
	public Transform rocket;
	public Transform mine;
	public Transform poison;
	private Transform thisTransform;

	void Awake ()
	{
		thisTransform = transform;
	}

	// drives itself toward the next waypoint, the way the traffic car (auto) follows its hova
	void Update ()
	{
		Use(ref rocketing, rocket, 5);
		Use(ref mineing, mine, -5);
		Use(ref poisoning, poison, -5);
		if (!target || health <= 0)
		return;
		thisTransform.position += thisTransform.forward * atlagspeed * Time.deltaTime;
		thisTransform.rotation = Quaternion.Slerp(thisTransform.rotation, Quaternion.LookRotation(target.position + Anomaly - thisTransform.position), Time.deltaTime);
	}

	// a picked-up power-up is used once: a rocket ahead of itself, a mine or a poison crate behind, 5 m clear of its body
	void Use (ref bool picked, Transform prefab, float ahead)
	{
		if (picked)
		Instantiate(prefab, thisTransform.position + thisTransform.forward * ahead, thisTransform.rotation);
		picked = false;
	}
}
