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
		speed = (float)10;
	}

	public virtual void Start()
	{
		renderer.material.shader = Shader.Find("Mobile/Transparent/Vertex Color");
		int num;
		num = 0;
		Color color;
		color = renderer.material.color;
		float a;
		color.a = a = num;
		Color color2;
		renderer.material.color = color2 = color;
	}

	public virtual void Awake()
	{
		this.thisTransform = (Transform)GetComponent(typeof(Transform));
	}

	public virtual void Update()
	{
		ido += Time.deltaTime;
		if (!(ido <= starttime) && ido <= midtime)
		{
			this.thisTransform.position = this.thisTransform.position + this.thisTransform.up * this.speed * Time.deltaTime;
			float a;
			a = renderer.material.color.a + 1 * Time.deltaTime;
			Color color;
			color = renderer.material.color;
			float a2;
			color.a = a2 = a;
			Color color2;
			renderer.material.color = color2 = color;
		}
		if (!(ido <= midtime))
		{
			this.thisTransform.position = this.thisTransform.position + this.thisTransform.up * this.speed * Time.deltaTime;
			float a3;
			a3 = renderer.material.color.a - 1 * Time.deltaTime;
			Color color3;
			color3 = renderer.material.color;
			float a4;
			color3.a = a4 = a3;
			Color color4;
			renderer.material.color = color4 = color3;
		}
		if (!(ido <= endtime))
		{
			Destroy((UnityEngine.Object)this.magam);
		}
	}
}
