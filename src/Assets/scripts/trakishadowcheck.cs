/*
 * At start, destroys arnyek unless the saved trakishadows value is at least 1.
 */
using UnityEngine;

[System.Serializable]
public class trakishadowcheck : MonoBehaviour
{
	public GameObject arnyek;
	
	public virtual void  Start (){
		if(PlayerPrefs.GetInt("trakishadows")>=0.5f){} else{
			Destroy(arnyek);
		}
	}
}
