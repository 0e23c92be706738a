/*
 * Blanks alaptest's mesh with ures when the target is farther than tavoli and restores the mesh
 * cached in Start when it comes closer. The target is looked up by the MainCamera tag in
 * LateUpdate, and the paired flags make each swap fire once per crossing; at exactly tavoli
 * neither fires.
 */
using UnityEngine;
using System;

[Serializable]
public class LOD1 : MonoBehaviour
{
	public Transform myTransform;
	public Transform target;
	public Mesh LODgeometrytemp;
	public Mesh ures;
	public float tavoli = 60;
	public GameObject alaptest;
	public bool LODnear;
	public bool LODfar = true;
	
	void Start ()
	{
		myTransform = GetComponent<Transform>();		
		LODgeometrytemp = alaptest.GetComponent<MeshFilter>().mesh;
	}
	
	void Update ()
	{
		if (target)
		{
		float distan = (target.position - myTransform.position).magnitude;	
		if (distan > tavoli && LODfar)
		{
		alaptest.GetComponent<MeshFilter>().mesh = ures;
		LODfar = false;		
		LODnear = true;		
		}
		if (distan < tavoli && LODnear)
		{
		alaptest.GetComponent<MeshFilter>().mesh = LODgeometrytemp;		
		LODnear = false;		
		LODfar = true;
		}
		}
	}

	void LateUpdate()
	{
	  if (!target)
        target = GameObject.FindWithTag("MainCamera").transform;
   }
}
