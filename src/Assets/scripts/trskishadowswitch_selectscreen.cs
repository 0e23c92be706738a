/*
 * While playerarnyeka is set, re-finds the arnyek-tagged object every frame and destroys its
 * shadowrotater_forplayer_62 component.
 */
using UnityEngine;

[System.Serializable]
public class trskishadowswitch_selectscreen : MonoBehaviour
{
	public GameObject playerarnyeka;
	
	
	
	public virtual void  Update (){if(playerarnyeka){ 
			playerarnyeka = GameObject.FindWithTag("arnyek");
			
			
			
			
			Destroy(playerarnyeka.GetComponent<shadowrotater_forplayer_62>());
			
		}}
}
