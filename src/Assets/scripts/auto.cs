/*
 * Drives a car that accelerates each frame toward maxSpeed and steers toward hova offset by
 * veletlen while an object tagged traktor is known. Distance to that object selects blank, far or
 * near meshes for the body and four wheels, and it shows cipel only in the far band. Colliding
 * with traktor slows the car, swaps its texture and plays a sound. LateUpdate keeps retrying the
 * traktor lookup.
 */
using UnityEngine;
using System;

[Serializable]
public class auto : MonoBehaviour
{
	public Transform targetedplayer;
	public Vector3 veletlen;
	public Transform thisTransform;
	public Transform hova;
	public Transform ittvoltam;
	public float speed = 10;
	public float maxSpeed = 10;
	public float gyorsulas = 0.02f;
	public float kezdosebesseg = 0.1f;
	public float sebessegvissza = 0.7f;
	public float kerekforgsebnulla;	
	public Texture textureoriginal;
	public Texture textureroncs;	
	public int rotationSpeed = 1;
	public Transform hatsokerek;
	public Transform elsosokerek;
	public GameObject cipel;
	public float kozeli = 45;
	public float tavoli = 75;
	public GameObject alaptest;
	public GameObject alapbalhatsokerek;
	public GameObject alapjobbhatsokerek;
	public GameObject alapjobbelsokerek;
	public GameObject alapbalelsokerek;
	public Mesh lodkozeltest;
	public Mesh lodkozelbalhatsokerek;
	public Mesh lodkozeljobbhatsokerek;
	public Mesh lodkozeljobbelsokerek;
	public Mesh lodkozelbalelsokerek;
	public Mesh lodtavoltest;
	public Mesh lodtavolbalhatsokerek;
	public Mesh lodtavoljobbhatsokerek;
	public Mesh lodtavoljobbelsokerek;
	public Mesh lodtavolbalelsokerek;
	public Mesh ures;
	public bool LOD0 = true;
	public bool LOD1;
	public bool LOD2;
	public GameObject utkozeshang;
	public bool megvanatraki;
	
	
	void Awake ()
	{
		thisTransform = transform;		
		// Cached from alaptest, although a collision changes the texture on this object's own
		// renderer.
		textureoriginal = alaptest.GetComponent<Renderer>().material.mainTexture;
		
		alaptest.GetComponent<MeshFilter>().mesh = lodtavoltest;
		alapbalhatsokerek.GetComponent<MeshFilter>().mesh = lodtavolbalhatsokerek;
		alapjobbhatsokerek.GetComponent<MeshFilter>().mesh = lodtavoljobbhatsokerek;
		alapbalelsokerek.GetComponent<MeshFilter>().mesh = lodtavolbalelsokerek;
		alapjobbelsokerek.GetComponent<MeshFilter>().mesh = lodtavoljobbelsokerek;
		// All five meshes end this method as ures, so the car stays invisible until Update picks a
		// band.
		speed = kezdosebesseg;
		alaptest.GetComponent<MeshFilter>().mesh = ures;
		alapbalhatsokerek.GetComponent<MeshFilter>().mesh = ures;
		alapjobbhatsokerek.GetComponent<MeshFilter>().mesh = ures;
		alapjobbelsokerek.GetComponent<MeshFilter>().mesh = ures;
		alapbalelsokerek.GetComponent<MeshFilter>().mesh = ures;

		cipel.SetActive(false);
		
		if (GameObject.FindWithTag("traktor"))
		{
		targetedplayer = GameObject.FindWithTag("traktor").transform;
		megvanatraki = true;
		}
	}
	
	void Update ()
	{
		if (megvanatraki && targetedplayer)
		{
		float distan = (targetedplayer.position - thisTransform.position).magnitude;		
		// Within kozeli the wheels spin at speed times 50 degrees per second.
		if (distan < kozeli)
		{
		hatsokerek.transform.Rotate(speed * Time.deltaTime * 50, 0, 0);
        elsosokerek.transform.Rotate(speed * Time.deltaTime * 50, 0, 0);
		}
		
		// The increase is per frame, not per second: from 0.1 at 0.02 per frame, maxSpeed 10 is
		// reached after 495 frames.
		speed += gyorsulas;
		if (speed > maxSpeed)
		speed = maxSpeed;
		
		thisTransform.position += thisTransform.forward * speed * Time.deltaTime;
		thisTransform.rotation = Quaternion.Slerp(thisTransform.rotation, Quaternion.LookRotation(hova.position - thisTransform.position + veletlen), rotationSpeed * Time.deltaTime);
		
		// In the kozeli to tavoli band this block runs whenever LOD0 is false, which the next
		// block sets, so there the meshes are blanked and set again each frame, ending on the far
		// set.
		if (distan > kozeli && LOD0 == false)
		{
		alaptest.GetComponent<MeshFilter>().mesh = ures;
		alapbalhatsokerek.GetComponent<MeshFilter>().mesh = ures;
		alapjobbhatsokerek.GetComponent<MeshFilter>().mesh = ures;
		alapjobbelsokerek.GetComponent<MeshFilter>().mesh = ures;
		alapbalelsokerek.GetComponent<MeshFilter>().mesh = ures;
		cipel.SetActive(false);
		LOD0 = true;
		LOD1 = false;
		LOD2 = false;	
		}
		// Coming back from beyond tavoli, LOD0 is already true, so only this block runs.
		if (distan > kozeli && distan < tavoli && LOD1 == false)
		{
		alaptest.GetComponent<MeshFilter>().mesh = lodtavoltest;
		alapbalhatsokerek.GetComponent<MeshFilter>().mesh = lodtavolbalhatsokerek;
		alapjobbhatsokerek.GetComponent<MeshFilter>().mesh = lodtavoljobbhatsokerek;
		alapjobbelsokerek.GetComponent<MeshFilter>().mesh = lodtavoljobbelsokerek;
		alapbalelsokerek.GetComponent<MeshFilter>().mesh = lodtavolbalelsokerek;
		cipel.SetActive(true);
		LOD0 = false;
		LOD1 = true;
		LOD2 = false;	
		}
		// The near band leaves cipel as it was.
		if (distan < kozeli && LOD2 == false)
		{
		alaptest.GetComponent<MeshFilter>().mesh = lodkozeltest;
		alapbalhatsokerek.GetComponent<MeshFilter>().mesh = lodkozelbalhatsokerek;
		alapjobbhatsokerek.GetComponent<MeshFilter>().mesh = lodkozeljobbhatsokerek;
		alapjobbelsokerek.GetComponent<MeshFilter>().mesh = lodkozeljobbelsokerek;
		alapbalelsokerek.GetComponent<MeshFilter>().mesh = lodkozelbalelsokerek;
		LOD0 = false;
		LOD1 = false;
		LOD2 = true;	
		}
		}
	}
	
	void LateUpdate()
	{
		if (!megvanatraki || !targetedplayer)
		{
		if (GameObject.FindWithTag("traktor"))
		{
		targetedplayer = GameObject.FindWithTag("traktor").transform;
		megvanatraki = true;
		}
		}
		
		if (!targetedplayer)
		{
		if (GameObject.FindWithTag("traktor"))
		{
		targetedplayer = GameObject.FindWithTag("traktor").transform;
		megvanatraki = true;
		}
		}
	}
		
	void OnCollisionEnter (Collision other)
	{
     if (other.gameObject.CompareTag("traktor"))
	 {
	 // Each hit keeps 97.5% of the speed, so 10 becomes 9.75; acceleration in Update then builds
	 // it back up.
	 speed *= 0.975f;
	 gameObject.GetComponent<Renderer>().material.mainTexture = textureroncs;
	 utkozeshang.GetComponent<AudioSource>().Play();
	 }
	}

	void OnTriggerEnter (Collider other)
	{
		
	}
}
