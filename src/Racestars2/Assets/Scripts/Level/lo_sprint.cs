/*
 * Moves a scene object toward lower world z once the Player-tagged target comes within Threshold,
 * shows or hides alaptest by distance to the target, and destroys lo after meghal chasing frames.
 * LateUpdate finds the target by the Player tag, so Update does nothing until LateUpdate has run
 * once. A collision with any of the listed tags stops the animation and this script, frees the
 * rigidbody constraints, plays the attached audio if there is one, and removes the component.
 */
using System;
using UnityEngine;

[Serializable]
public class lo_sprint : MonoBehaviour
{
	public int moveSpeed;
	public float Threshold;
	public bool chasing;
	public Transform myTransform;
	public Transform target;
	public GameObject lo;
	public int szamlalo;
	public int meghal;
	public float tavoli;
	public GameObject alaptest;
	/// <summary>
	/// LODnear and LODfar arm the two switches, so SetActive runs once each time the distance
	/// crosses tavoli rather than on every frame.
	/// </summary>
	public bool LODnear;
	public bool LODfar;

	public lo_sprint()
	{
		moveSpeed = 3;
		Threshold = 1.5f;
		meghal = 200;
		tavoli = 70;
		LODnear = true;
		LODfar = true;
	}

	public virtual void Update()
	{
		if (target)
		{
			float magnitude = (target.position - myTransform.position).magnitude;
			if (magnitude < tavoli && LODnear)
			{
				alaptest.SetActive(true);
				LODnear = false;
				LODfar = true;
			}
			if (magnitude > tavoli && LODfar)
			{
				alaptest.SetActive(false);
				LODfar = false;
				LODnear = true;
			}
			if (magnitude < Threshold)
			{
				chasing = true;
			}
			if (chasing)
			{
				Vector3 position = myTransform.position;
				// The move is along world z, not along the object's facing; at moveSpeed 3 and
				// 0.02 s frames, z drops by 0.06 per frame.
				position.z = myTransform.position.z - this.moveSpeed * Time.deltaTime;
				myTransform.position = position;
				((Animation)lo.GetComponent(typeof(Animation))).enabled = true;
				// szamlalo counts chasing frames rather than seconds, so the time before lo is
				// destroyed depends on the frame rate.
				szamlalo++;
				if (szamlalo > meghal)
				{
					Destroy(lo);
				}
			}
			// At a distance of exactly Threshold neither branch runs, so chasing keeps its
			// previous value.
			if (magnitude > Threshold)
			{
				chasing = false;
				((Animation)lo.GetComponent(typeof(Animation))).enabled = false;
			}
		}
	}

	public virtual void LateUpdate()
	{
		if (!target)
		{
			target = GameObject.FindWithTag("Player").transform;
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.CompareTag("Player") || collision.gameObject.CompareTag("ellenfel1") || collision.gameObject.CompareTag("ellenfel2") || collision.gameObject.CompareTag("ellenfel3") || collision.gameObject.CompareTag("ellenfel4") || collision.gameObject.CompareTag("ellenfel5") || collision.gameObject.CompareTag("ellenfel6") || collision.gameObject.CompareTag("ellenfel7") || collision.gameObject.CompareTag("ellenfel8") || collision.gameObject.CompareTag("ellenfel9") || collision.gameObject.CompareTag("explosion") || collision.gameObject.CompareTag("shield") || collision.gameObject.CompareTag("hatraltato"))
		{
			((Animation)lo.GetComponent(typeof(Animation))).enabled = false;
			((lo_sprint)lo.GetComponent(typeof(lo_sprint))).enabled = false;
			rigidbody.constraints = RigidbodyConstraints.None;
			if (audio)
			{
				audio.Play();
			}
			Destroy(this);
		}
	}
}
