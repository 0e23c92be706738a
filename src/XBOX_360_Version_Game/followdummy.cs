using UnityEngine;

// put on the main camera when the race ends: the camera follows the pace car (tagged dummy)
public class followdummy : MonoBehaviour
{
	public float distance = 10;
	public float height = 5;

	public void LateUpdate ()
	{
		GameObject dummy = GameObject.FindWithTag("dummy");
		if (!dummy)
			return;
		Transform target = dummy.transform;
		transform.position = Vector3.Lerp(transform.position, target.position - target.forward * distance + Vector3.up * height, Time.deltaTime * 2);
		transform.LookAt(target);
	}
}
