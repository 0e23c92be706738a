/*
 * Manages the pimpek objects, whose state lives in PlayerPrefs. For index 3, "pimp3" is 1 when
 * that object is switched on, and "pimp3unlocked" is 1 when it may be shown. Awake restores the
 * switched-on objects when playwithpimps is 1. Other code sets the public bool flags; Update
 * handles each one once in a fixed order and then resets it, using eztkapcsolja as the target
 * index.
 */
using UnityEngine;

[System.Serializable]
public class pimpcontrol : MonoBehaviour {
	
	public GameObject[] pimpek;
	
	public bool torold;
	
	public bool kapcsoldki;
	
	public bool mindenttorol;
	
	public bool megmutategyet;
	
	public bool bekacsolegyet;
	
	public bool kikacsolegyet;
	
	public bool megmutategyetcarswitch;
	
	public int eztkapcsolja;
	
	public int eztkapcsoljatemp;
	
	public virtual void  Awake ()
	{
		
		eztkapcsoljatemp = PlayerPrefs.GetInt("pimpswitchtemp");
		if(PlayerPrefs.GetInt("playwithpimps") == 1){
			for (int i = 0; i < pimpek.Length; i++){
				if(PlayerPrefs.GetInt("pimp" + i) == 1) {
				 pimpek[i].SetActive(true);
				}
			}
		}
		
		// On selectingscreen, the next Update shows the object stored in pimpswitchtemp if it is
		// unlocked and sets cleareallpimp to 1, which stops this on later loads.
		if (Application.loadedLevelName == "selectingscreen") {
			if (PlayerPrefs.GetInt("cleareallpimp") == 0) {
				megmutategyetcarswitch = true;
			}
		}
	}
	
	public virtual void  Update ()
	{
	
		if (mindenttorol == true) {
			Clearall();
			mindenttorol = false;
		}
		
		if (torold == true) {
			Torol();
			torold = false;
		}
		
		if (kapcsoldki == true) {
			Kikapcsol();
			kapcsoldki = false;
		}
		
		if ((megmutategyetcarswitch == true)) {
			
			if (PlayerPrefs.GetInt("pimp" + eztkapcsoljatemp + "unlocked") == 1) {
				pimpek[eztkapcsoljatemp].SetActive(true);
				PlayerPrefs.SetInt("cleareallpimp", 1);
			}
			megmutategyetcarswitch = false;
		}
		
		if ((megmutategyet))
		{
			if (PlayerPrefs.GetInt("pimp" + eztkapcsolja + "unlocked") == 1) {
			pimpek[eztkapcsolja].SetActive(true);
			}
			megmutategyet = false;
		}
		
		// Unlike megmutategyet, switching on here ignores the unlocked key and saves the state.
		if (bekacsolegyet == true)
		{
			pimpek[eztkapcsolja].SetActive(true);
			PlayerPrefs.SetInt("pimp" + eztkapcsolja, 1);
			bekacsolegyet = false;
		}
		
		if (kikacsolegyet == true)
		{
			pimpek[eztkapcsolja].SetActive(false);
			PlayerPrefs.SetInt("pimp" + eztkapcsolja, 0);
			kikacsolegyet = false;
		}
	}
	
	public virtual void  Kikapcsol ()
	{
		
		for (int i = 0; i < pimpek.Length; i++){
			{
				 if (PlayerPrefs.GetInt("pimp" + i) == 0) {
					pimpek[i].SetActive(false);
				 }
			}
		}
	}
	
	public virtual void  Torol ()
	{
		
		for (int i = 0; i < pimpek.Length; i++){
			{
				 if (PlayerPrefs.GetInt("pimp" + i) == 0) {
					Object.DestroyObject(pimpek[i]);
				 }
			}
		}
	}
	
	public virtual void  Clearall ()
	{
		
		for (int i = 0; i < pimpek.Length; i++){
			{
				PlayerPrefs.SetInt("pimp" + i, 0);
				pimpek[i].SetActive(false);

			}
		}
	}
}
