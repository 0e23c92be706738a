/*
 * Breaks a box after a fixed delay. On wake it schedules DestroyNow after timeOut seconds.
 * DestroyNow spawns one breakedbox copy at the position and rotation of each of the six side
 * objects, then destroys those sides and this component's own GameObject. Sound is turned off on
 * wake when the stored sfx preference is off.
 */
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
	/// <summary>
	/// Seconds from Awake until DestroyNow runs; the constructor sets 4.
	/// </summary>
	public float timeOut;
	public breakable_box_pieces()
	{
		this.timeOut = 4f;
	}
	public virtual void Awake()
	{
		Invoke("DestroyNow", this.timeOut);
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset or 0 sfx value disables the
		// AudioSource.
		if (PlayerPrefs.GetInt("sfx") < 0.5f)
		{
			audio.enabled = false;
		}
	}
	public virtual void DestroyNow()
	{
		// Each piece takes its side's current pose, so a side that has moved since spawning leaves
		// its piece where it is now.
		UnityEngine.Object.Instantiate(this.breakedbox, this.oldal1.transform.position, this.oldal1.transform.rotation);
		UnityEngine.Object.Instantiate(this.breakedbox, this.oldal2.transform.position, this.oldal2.transform.rotation);
		UnityEngine.Object.Instantiate(this.breakedbox, this.oldal3.transform.position, this.oldal3.transform.rotation);
		UnityEngine.Object.Instantiate(this.breakedbox, this.oldal4.transform.position, this.oldal4.transform.rotation);
		UnityEngine.Object.Instantiate(this.breakedbox, this.oldal5.transform.position, this.oldal5.transform.rotation);
		UnityEngine.Object.Instantiate(this.breakedbox, this.oldal6.transform.position, this.oldal6.transform.rotation);
		UnityEngine.Object.DestroyObject(this.oldal1);
		UnityEngine.Object.DestroyObject(this.oldal2);
		UnityEngine.Object.DestroyObject(this.oldal3);
		UnityEngine.Object.DestroyObject(this.oldal4);
		UnityEngine.Object.DestroyObject(this.oldal5);
		UnityEngine.Object.DestroyObject(this.oldal6);
		UnityEngine.Object.DestroyObject(gameObject);
	}
}
