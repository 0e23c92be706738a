/* 
Attach script to all prefabs which shall be destroyed, when target gets too far
away.
*/
using UnityEngine;

[System.Serializable]
public class torol_tavolit : MonoBehaviour
{
	public Transform traktor;
	public Transform myTransform;
	public int tavol=30;
	
	public int distance;
	public bool megvanatraki;
	
	//initialize variables
	public virtual void  Awake (){
		myTransform = transform;
		if(GameObject.FindWithTag ("traktor")){
			traktor = GameObject.FindWithTag ("traktor").transform;
		megvanatraki = true;}
	}
	
	//destroy if too far away from the tracker variable (e.g. player)
	public virtual void  Update (){
		if(megvanatraki && traktor){
		 // Distance is truncated to whole units, e.g. 31.2 counts as 31 and exceeds the default
		 // tavol of 30.
		 distance = (int)(traktor.position - myTransform.position).magnitude;
		if (distance > tavol)
			Destroy (gameObject);}
		
	}
	
	/// <summary>
	/// Finds the traktor again if it appears later or the old one was destroyed.
	/// </summary>
	public virtual void  LateUpdate (){
   		if(megvanatraki == false && GameObject.FindWithTag ("traktor")) {
           traktor = GameObject.FindWithTag ("traktor").transform;
       megvanatraki = true;}
       if(!traktor && GameObject.FindWithTag ("traktor")) {
           traktor = GameObject.FindWithTag ("traktor").transform;
       megvanatraki = true;}
   }
}
