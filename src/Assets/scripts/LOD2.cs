/*
 * Switches between three distance bands from a MainCamera target. Beyond legtavolabb everything is
 * hidden, between tavoli and legtavolabb only the far meshes show, and within tavoli alaptest is
 * active and the far meshes are blanked.
 */
using UnityEngine;
using System;

[Serializable]
public class LOD2 : MonoBehaviour
{
	public Transform myTransform;
	public Transform target;
	public Mesh LODfargeometrytemp;
	public Mesh LODfargeometrytemp2;
	public Mesh ures;
	public float legtavolabb = 60;
	public float tavoli = 30;
	public GameObject alaptest;
	public GameObject tavolitest;
	public GameObject tavolitest2;
	public bool LODnear;
	public bool LODfar;
	/// <summary>
	/// Each flag arms one transition, and only LOD0 starts true, so nothing changes until the
	/// target first passes legtavolabb.
	/// </summary>
	public bool LOD0 = true;
	
	void Start ()
	{
		myTransform = GetComponent<Transform>();		
		LODfargeometrytemp = tavolitest.GetComponent<MeshFilter>().mesh;
		if (tavolitest2)
		LODfargeometrytemp2 = tavolitest2.GetComponent<MeshFilter>().mesh;
	}
	
	void Update ()
	{
		if (target)
		{
		float distan = (target.position - myTransform.position).magnitude;		
		if (distan > legtavolabb && LOD0)
		{
		alaptest.active = false;
		tavolitest.GetComponent<MeshFilter>().mesh = ures;		
		// LODfargeometrytemp2 is cached only when tavolitest2 exists, so this check also guards
		// the optional second object.
		if (LODfargeometrytemp2)
		tavolitest2.GetComponent<MeshFilter>().mesh = ures;		
		LODfar = true;
		LODnear = true;
		LOD0 = false;
		}
		// At the defaults 30 and 60, a distance of 45 shows the far meshes; exact boundary values
		// match no band.
		if (distan < legtavolabb && distan > tavoli && LODfar)
		{
		alaptest.active = false;
		tavolitest.GetComponent<MeshFilter>().mesh = LODfargeometrytemp;
		if (LODfargeometrytemp2)
		tavolitest2.GetComponent<MeshFilter>().mesh = LODfargeometrytemp2;
		LODfar = false;
		LODnear = true;
		LOD0 = true;
		}
		if (distan < tavoli && LODnear)
		{
		alaptest.active = true;
		tavolitest.GetComponent<MeshFilter>().mesh = ures;		
		if (LODfargeometrytemp2)
		tavolitest2.GetComponent<MeshFilter>().mesh = ures;		
		LODnear = false;
		LODfar = true;
		LOD0 = false;
		}
		}
	}

	void LateUpdate()
	{
	  if (!target)
        target = GameObject.FindWithTag("MainCamera").transform;
   }
}
