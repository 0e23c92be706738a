using System;
using UnityEngine;
[Serializable]
public class checkgrass : MonoBehaviour
{
	public GameObject terep;
	public virtual void Start()
	{
		if (!(PlayerPrefs.GetInt("grass") >= 0.5f))
		{
			((Terrain) this.terep.GetComponent(typeof(Terrain))).detailObjectDistance = (float)((float)0);
			((Terrain) this.terep.GetComponent(typeof(Terrain))).detailObjectDensity = (float)((float)0);
		}
		if (!(PlayerPrefs.GetInt("grass") <= 0.5f))
		{
			((Terrain) this.terep.GetComponent(typeof(Terrain))).detailObjectDistance = (float)((float)92f);
			((Terrain) this.terep.GetComponent(typeof(Terrain))).detailObjectDensity = (float)((float)0.25f);
		}
		UnityEngine.Object.Destroy((UnityEngine.Object) this);
		return;
	}
}
