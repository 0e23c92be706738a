/*
 * Fades an object in while it rises, then fades it out while it keeps rising, and destroys magam
 * once ido passes endtime. All three times are set in the Inspector and are measured from the
 * first Update.
 */
using System;
using UnityEngine;

[Serializable]
public class logodisappear : MonoBehaviour
{
	public float speed;
	private Transform thisTransform;
	public float ido;
	public GameObject magam;
	public float starttime;
	public float midtime;
	public float endtime;

	public logodisappear()
	{
		speed = 10;
	}

	public virtual void Start()
	{
		// Switching to a transparent vertex-colour shader lets the alpha changes below show on
		// screen.
		renderer.material.shader = Shader.Find("Mobile/Transparent/Vertex Color");
		Color color = renderer.material.color;
		color.a = 0;
		renderer.material.color = color;
	}

	public virtual void Awake()
	{
		this.thisTransform = (Transform)GetComponent(typeof(Transform));
	}

	public virtual void Update()
	{
		ido += Time.deltaTime;
		// Between starttime and midtime, alpha rises by one per second; 0.5 s of frames takes it
		// from 0 to 0.5.
		if (ido > starttime && ido <= midtime)
		{
			this.thisTransform.position = this.thisTransform.position + this.thisTransform.up * this.speed * Time.deltaTime;
			Color color = renderer.material.color;
			color.a += Time.deltaTime;
			renderer.material.color = color;
		}
		if (ido > midtime)
		{
			this.thisTransform.position = this.thisTransform.position + this.thisTransform.up * this.speed * Time.deltaTime;
			Color color = renderer.material.color;
			color.a -= Time.deltaTime;
			renderer.material.color = color;
		}
		if (ido > endtime)
		{
			Destroy(this.magam);
		}
	}
}
