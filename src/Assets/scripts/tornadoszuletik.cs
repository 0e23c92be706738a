/*
 * Grows the y scale by novekedik per second and stops once it reaches 0.57 or more.
 */
using UnityEngine;

[System.Serializable]
public class tornadoszuletik : MonoBehaviour
{
	public float novekedik = 0.005f;
	
	public virtual void  Update (){
		if(transform.localScale.y>=0.57f){}
		else{ transform.localScale  =  transform.localScale+new Vector3(0,novekedik,0)*Time.deltaTime;}
	}
	
}
