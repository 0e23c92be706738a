using System;
using UnityEngine;
[Serializable]
public class breakable_box_pieces : MonoBehaviour
{
	public GameObject oldal1;
	public GameObject oldal2;
	public GameObject oldal3;
	public GameObject oldal4;
	public GameObject oldal5;
	public GameObject oldal6;
	public Transform breakedbox;
	public float timeOut;
	public breakable_box_pieces()
	{
		this.timeOut = 4f;
	}
	public virtual void Awake()
	{
		base.Invoke("DestroyNow", (float)this.timeOut);
		if (!(PlayerPrefs.GetInt("sfx") >= 0.5f))
		{
			((AudioSource) base.audio).enabled = false;
		}
		return;
	}
	public virtual void DestroyNow()
	{
		UnityEngine.Object.Instantiate((UnityEngine.Object)this.breakedbox, this.oldal1.transform.position, this.oldal1.transform.rotation);
		UnityEngine.Object.Instantiate((UnityEngine.Object)this.breakedbox, this.oldal2.transform.position, this.oldal2.transform.rotation);
		UnityEngine.Object.Instantiate((UnityEngine.Object)this.breakedbox, this.oldal3.transform.position, this.oldal3.transform.rotation);
		UnityEngine.Object.Instantiate((UnityEngine.Object)this.breakedbox, this.oldal4.transform.position, this.oldal4.transform.rotation);
		UnityEngine.Object.Instantiate((UnityEngine.Object)this.breakedbox, this.oldal5.transform.position, this.oldal5.transform.rotation);
		UnityEngine.Object.Instantiate((UnityEngine.Object)this.breakedbox, this.oldal6.transform.position, this.oldal6.transform.rotation);
		UnityEngine.Object.DestroyObject((UnityEngine.Object)this.oldal1);
		UnityEngine.Object.DestroyObject((UnityEngine.Object)this.oldal2);
		UnityEngine.Object.DestroyObject((UnityEngine.Object)this.oldal3);
		UnityEngine.Object.DestroyObject((UnityEngine.Object)this.oldal4);
		UnityEngine.Object.DestroyObject((UnityEngine.Object)this.oldal5);
		UnityEngine.Object.DestroyObject((UnityEngine.Object)this.oldal6);
		UnityEngine.Object.DestroyObject((UnityEngine.Object) base.gameObject);
		return;
	}
}
