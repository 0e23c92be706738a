/*
 * Polls each frame for an object tagged arnyek. Once it exists, copies multiplelightsources into
 * that object's shadowrotater_forplayer_62 component and saves realtimeshadows as the opposite
 * value (0 when true, 1 when false).
 */
using UnityEngine;

[System.Serializable]
public class trskishadowswitch_player62 : MonoBehaviour
{
	public GameObject playerarnyeka;
	public bool multiplelightsources=true;
	
	public virtual void  Awake (){playerarnyeka = GameObject.FindWithTag("arnyek");}
	public virtual void  Start (){playerarnyeka = GameObject.FindWithTag("arnyek");}
	
	
	
	public virtual void  Update (){
		if(!GameObject.FindWithTag("arnyek")){
			playerarnyeka = GameObject.FindWithTag("arnyek");
		}
		
		if(GameObject.FindWithTag("arnyek")){ 
			playerarnyeka = GameObject.FindWithTag("arnyek");
			
			if(!multiplelightsources){ playerarnyeka.GetComponent<shadowrotater_forplayer_62>().multiplelightsources=false;
				PlayerPrefs.SetInt("realtimeshadows",1);
			}
			if(multiplelightsources){ playerarnyeka.GetComponent<shadowrotater_forplayer_62>().multiplelightsources=true;
				PlayerPrefs.SetInt("realtimeshadows",0);
			}
			
			// Removing this object right after the first successful pass means the setting is
			// applied only once.
			DestroyObject(gameObject);}
	}
	
	public virtual void  LateUpdate (){
		if(!playerarnyeka && !GameObject.FindWithTag("arnyek")){
			playerarnyeka = GameObject.FindWithTag("arnyek");
		}
	}
}
