/*
 * Deactivates test when the MainCamera target is farther than tavoli, 100 by default, and
 * reactivates it when closer; the flags make each switch happen once per crossing.
 */
using UnityEngine;
using System;

[Serializable]
public class LOD_telep : MonoBehaviour
{
	public Transform myTransform;
	public Transform target;
	public GameObject test;
	public float tavoli = 100;
	public bool LODnear;
	public bool LODfar = true;
	
	void Start ()
	{
		myTransform = GetComponent<Transform>();
	}
	
	void Update ()
	{
		if (target)
		{
		float distan = (target.position - myTransform.position).magnitude;	
		if (distan > tavoli && LODfar)
		{
		test.SetActive(false);
		LODfar = false;		
		LODnear = true;		
		}
		if (distan < tavoli && LODnear)
		{
		test.SetActive(true);		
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
