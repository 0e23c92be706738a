/*
 * Sets the terrain's grass detail once from the stored grass preference, then removes this
 * component.
 */
using System;
using UnityEngine;
[Serializable]
public class checkgrass : MonoBehaviour
{
	public GameObject terep;
	public virtual void Start()
	{
		// GetInt returns an int, so exactly one branch runs; a missing key reads as 0 and turns
		// grass off.
		if (PlayerPrefs.GetInt("grass") < 0.5f)
		{
			((Terrain) this.terep.GetComponent(typeof(Terrain))).detailObjectDistance = 0;
			((Terrain) this.terep.GetComponent(typeof(Terrain))).detailObjectDensity = 0;
		}
		if (PlayerPrefs.GetInt("grass") > 0.5f)
		{
			((Terrain) this.terep.GetComponent(typeof(Terrain))).detailObjectDistance = 92f;
			((Terrain) this.terep.GetComponent(typeof(Terrain))).detailObjectDensity = 0.25f;
		}
		UnityEngine.Object.Destroy(this);
	}
}
