/*
 * Steers racers toward the next point while a collider stays in this trigger. Enemies named
 * ellenfel1 to ellenfel18 get hova as target, a random offset and this checkpoint as the last one
 * passed. An object named dummy gets only the target. The Player gets the target and last
 * checkpoint, and when waypoints are on, the marker moves to hova. Awake caches the transform used
 * as the last-checkpoint reference, and Start sets the waypoint flag before any trigger call reads
 * it.
 */
using System;
using UnityEngine;
[Serializable]
public class checkpoint1 : MonoBehaviour
{
	public Transform waypointmarkerobject;
	/// <summary>
	/// Next point, handed out as target to every matched object.
	/// </summary>
	public Transform hova;
	/// <summary>
	/// Offset drawn anew on every trigger-stay call and passed to enemies as Anomaly.
	/// </summary>
	public Vector3 veletlen;
	public Transform thisTransform;
	/// <summary>
	/// Whether the Player's arrival moves the waypoint marker; Start sets it.
	/// </summary>
	public bool waypointsshouldappear;
	public virtual void Awake()
	{
		this.thisTransform = (Transform) GetComponent(typeof(Transform));
	}
	public virtual void Start()
	{
		// On the harvest level the markers stay off whatever the preference. Elsewhere the
		// waypoints preference decides, and a missing key reads as 0, giving false.
		if (Application.loadedLevelName != "harvest")
		{
			if (PlayerPrefs.GetInt("waypoints") > 0.5f)
			{
				this.waypointsshouldappear = true;
			}
			if (PlayerPrefs.GetInt("waypoints") < 0.5f)
			{
				this.waypointsshouldappear = false;
			}
			return;
		}
		this.waypointsshouldappear = false;
	}
	public virtual void OnTriggerStay(Collider other)
	{
		// The int overload of Random.Range excludes its maximum, so x is a whole number from -5 to
		// 4, with y 0 and z 2. This runs on every physics step inside the trigger, so an enemy's
		// Anomaly keeps changing until it leaves.
		this.veletlen = new Vector3(UnityEngine.Random.Range(-5, 5), 0, 2);
		// Matching is by name, not tag. An object with one of these names must carry
		// enemi_traktors, or the member access throws.
		if (other.gameObject.name == "ellenfel1")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel2")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel3")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel4")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel5")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel6")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel7")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel8")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel9")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel10")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel11")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel12")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel13")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel14")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel15")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel16")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel17")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		if (other.gameObject.name == "ellenfel18")
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).target = this.hova;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).Anomaly = this.veletlen;
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).lastcheckpoint = this.thisTransform;
		}
		// The dummy gets only a new target, with no offset and no last checkpoint.
		if (other.gameObject.name == "dummy")
		{
			((dummy)other.gameObject.GetComponent(typeof(dummy))).target = this.hova;
		}
		// With waypoints on, the Player's new_traki_control target must already be set, since its
		// position is read before this call assigns hova.
		if (other.gameObject.name == "Player")
		{
			if (this.waypointsshouldappear)
			{
				// Moves the marker only if the Player's current target lies within 5 units of this
				// checkpoint. Once target becomes hova below, later calls inside the trigger
				// repeat this only if hova itself is within 5 units.
				if ((((new_traki_control)other.gameObject.GetComponent(typeof(new_traki_control))).target.position - this.thisTransform.position).magnitude < 5f)
				{
					// Removes one existing marker, found by its tag, before spawning the new one.
					UnityEngine.Object.DestroyObject(GameObject.FindWithTag("waypointmarker"));
					// The new marker is placed 4 units below hova, with hova's rotation.
					UnityEngine.Object.Instantiate(this.waypointmarkerobject, this.hova.position + new Vector3(0f, -4f, 0f), this.hova.rotation);
				}
			}
			((new_traki_control)other.gameObject.GetComponent(typeof(new_traki_control))).lastcheckpoint = this.thisTransform;
			((new_traki_control)other.gameObject.GetComponent(typeof(new_traki_control))).target = this.hova;
		}
	}
}
