/*
 * Turns particle emission off beyond tavoli from the main camera and back on within it. The camera
 * is looked up in Start and again in Update whenever the reference is lost.
 */
using UnityEngine;
using System;

[Serializable]
public class LOD_particles : MonoBehaviour
{
	public Transform myTransform;
	public Transform target;
	public float tavoli = 60;
	public bool LODnear;
	public bool LODfar = true;
	
	void Start ()
	{
		myTransform = transform;
		target = GameObject.FindWithTag("MainCamera").transform;
	}
	
	void Update ()
	{
		if (!target)
        target = GameObject.FindWithTag("MainCamera").transform;
	
		float distan = (target.position - myTransform.position).magnitude;	
		if (distan > tavoli && LODfar)
		{
		particleSystem.enableEmission = false;
		LODfar = false;		
		LODnear = true;		
		}
		if (distan < tavoli && LODnear)
		{
		particleSystem.enableEmission = true;		
		LODnear = false;		
		LODfar = true;
		}
   }
}
