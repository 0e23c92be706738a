using System;
using UnityEngine;
[Serializable]
public class breakablesilo : MonoBehaviour
{
	public Transform breakedhouse;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (((GameObject) other.gameObject).CompareTag("explosion"))
		{
			UnityEngine.Object.Instantiate((UnityEngine.Object)this.breakedhouse, base.transform.position, base.transform.rotation);
			UnityEngine.Object.DestroyObject((UnityEngine.Object) base.gameObject);
		}
		return;
	}
}
