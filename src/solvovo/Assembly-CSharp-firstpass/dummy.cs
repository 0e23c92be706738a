using UnityEngine;

[System.Serializable]
public class dummy : MonoBehaviour
{
	public Transform target;
	public float speed = 20;
	private Transform thisTransform;

	public virtual void Awake ()
	{
		thisTransform = transform;
	}

	// the pace car drives toward the waypoint that the last checkpoint gave it
	public virtual void Update ()
	{
		if (!target)
		return;
		thisTransform.position += thisTransform.forward * speed * Time.deltaTime;
		thisTransform.rotation = Quaternion.Slerp(thisTransform.rotation, Quaternion.LookRotation(target.position - thisTransform.position), Time.deltaTime);
	}
}
