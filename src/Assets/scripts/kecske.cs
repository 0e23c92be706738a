/*
 * Makes this object turn toward and move at the Player-tagged object once it comes within
 * Threshold units, and toggles the Animation on kecskek with the chase. On contact with any listed
 * tag it stops for good: it disables both components, frees the rigidbody's constraints, plays its
 * audio and removes this script.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class kecske : MonoBehaviour
{
	public int moveSpeed;
	public int rotationSpeed;
	public int Threshold;
	public bool chasing;
	public Transform myTransform;
	public Transform target;
	/// <summary>
	/// Must carry an Animation component, because Update and OnCollisionEnter look it up with
	/// GetComponent on every call and use the result directly.
	/// </summary>
	public GameObject kecskek;
	public kecske()
	{
		moveSpeed = 2;
		rotationSpeed = 2;
		Threshold = 50;
	}
	
	public virtual void Awake()
	{
		myTransform = transform;
	}
	
	public virtual void Update()
	{
		if (!target)
		{
			target = GameObject.FindWithTag("Player").transform;
		}
		float distance = (target.position - myTransform.position).magnitude;
		// At a distance exactly equal to Threshold, neither this branch nor the one that clears
		// chasing below runs, so chasing keeps its last value.
		if (distance < Threshold)
		{
			chasing = true;
		}
		if (chasing)
		{
			// The Slerp factor is rotationSpeed times the frame time. For example, 2 × 0.02 s =
			// 0.04, so each frame closes 4% of the remaining turn.
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			((Animation) kecskek.GetComponent<Animation>()).enabled = true;
		}
		if (distance > Threshold)
		{
			chasing = false;
			((Animation) kecskek.GetComponent<Animation>()).enabled = false;
		}
	}
	
	public virtual void OnCollisionEnter( Collision collision )
	{
		if (collision.gameObject.CompareTag("Player") || collision.gameObject.CompareTag("ellenfel1") || collision.gameObject.CompareTag("ellenfel2") || collision.gameObject.CompareTag("ellenfel3") || collision.gameObject.CompareTag("ellenfel4") || collision.gameObject.CompareTag("ellenfel5") || collision.gameObject.CompareTag("ellenfel6") || collision.gameObject.CompareTag("ellenfel7") || collision.gameObject.CompareTag("ellenfel8") || collision.gameObject.CompareTag("ellenfel9") || collision.gameObject.CompareTag("explosion") || collision.gameObject.CompareTag("shield") || collision.gameObject.CompareTag("hatraltato"))
		{
			((Animation) kecskek.GetComponent<Animation>()).enabled = false;
			((kecske) kecskek.GetComponent<kecske>()).enabled = false;
			rigidbody.constraints = RigidbodyConstraints.None;
			audio.Play();
			UnityEngine.Object.Destroy(this);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
