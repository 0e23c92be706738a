/*
 * Whenever this object is active, Update restores normal time, shows the control and GUI objects,
 * hides the pause button, then deactivates itself, so it runs once per activation.
 */
using UnityEngine;

[System.Serializable]
public class resume : MonoBehaviour {

	public GameObject guiobject ;
	public GameObject guibottomobject ;
	public GameObject controlobject ;
	public GameObject pausebutton ;
	
	public virtual void  Update (){
		Time.timeScale = 1;
		controlobject.SetActive (true);
		guiobject.SetActive (true);
		guibottomobject.SetActive (true);
		pausebutton.SetActive (false);
		gameObject.SetActive (false);
		}		
}
