using UnityEngine;

/*
	Put on debris by fadestroyed: the debris is destroyed once it has lain timeOut seconds
	and is farther than tavol from the player.
*/
[System.Serializable]
public class FarObjectDestructorTimed : MonoBehaviour
{
	public float timeOut = 5;
	public int tavol = 30;
	private float born;

	public virtual void Awake ()
	{
		born = Time.time;
	}

	public virtual void Update ()
	{
		GameObject player = GameObject.FindWithTag("Player");
		if (Time.time - born > timeOut && (!player || (player.transform.position - transform.position).magnitude > tavol))
			Destroy(gameObject);
	}
}
