using System;
using UnityEngine;
[Serializable]
public class checkpoint1 : MonoBehaviour
{
	public Transform waypointmarkerobject;
	public Transform hova;
	public Vector3 veletlen;
	public Transform thisTransform;
	public bool waypointsshouldappear;
	public checkpoint1()
	{
	}
	public virtual void Awake()
	{
		this.thisTransform = (Transform) ((Component) this).GetComponent(typeof(Transform));
		return;
	}
	public virtual void Start()
	{
		if (!(Application.loadedLevelName == "harvest"))
		{
			if (!(0.5f >= PlayerPrefs.GetInt("waypoints")))
			{
				this.waypointsshouldappear = true;
			}
			if (!(0.5f <= PlayerPrefs.GetInt("waypoints")))
			{
				this.waypointsshouldappear = false;
			}
			return;
		}
		this.waypointsshouldappear = false;
		return;
	}
	public virtual void OnTriggerStay(Collider other)
	{
		this.veletlen = new Vector3((float)((float)UnityEngine.Random.Range(-5, 5)), (float)((float)0), (float)((float)2));
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel1")
		{
			((enemi_traktors) ((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors) ((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors) ((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel2")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel3")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel4")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel5")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel6")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel7")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel8")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel9")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel10")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel11")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel12")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel13")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel14")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel15")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel16")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel17")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "ellenfel18")
		{
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).target = (Transform)this.hova;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).Anomaly = (Vector3)this.veletlen;
			((enemi_traktors)(enemi_traktors)((Component)other.gameObject.GetComponent(typeof(enemi_traktors)))).lastcheckpoint = (Transform)this.thisTransform;
		}
		if (((UnityEngine.Object) other.gameObject).name == "dummy")
		{
			((dummy) ((Component)other.gameObject.GetComponent(typeof(dummy)))).target = (Transform)this.hova;
		}
		if (((UnityEngine.Object) other.gameObject).name == "Player")
		{
			if (this.waypointsshouldappear)
			{
				if (((((new_traki_control) ((Component)other.gameObject.GetComponent(typeof(new_traki_control)))).target.position - (Vector3)this.thisTransform.position).magnitude < 5f))
				{
					UnityEngine.Object.DestroyObject((UnityEngine.Object) GameObject.FindWithTag("waypointmarker"));
					UnityEngine.Object.Instantiate((UnityEngine.Object)this.waypointmarkerobject, (Vector3)this.hova.position + (Vector3)(new Vector3((float)0f, (float)-4f, (float)0f)), (Quaternion)this.hova.rotation);
				}
			}
			((new_traki_control) ((Component)other.gameObject.GetComponent(typeof(new_traki_control)))).lastcheckpoint = (Transform)this.thisTransform;
			((new_traki_control) ((Component)other.gameObject.GetComponent(typeof(new_traki_control)))).target = (Transform)this.hova;
		}
		return;
	}
}
