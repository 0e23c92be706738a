using UnityEngine;

[System.Serializable]
public class savehighscore : MonoBehaviour {

	public float currentrecordkorido ;
	public float currentrecordosszido ;
	public float korido1 ; 
	public float korido2 ; 
	public float korido3 ; 
	public float bestlap;
	public float osszido;
	public string lapidok = string.Empty;
	public string raceidok = string.Empty;

	public virtual void  Start (){
		currentrecordkorido = PlayerPrefs.GetFloat (lapidok);
		currentrecordosszido = PlayerPrefs.GetFloat (raceidok);
		bestlap = currentrecordkorido;
		}
		
	public virtual void  Update (){
		if (!( currentrecordkorido <= korido1)) bestlap = korido1;
		if (!( bestlap<= korido2)) bestlap = korido2;
		if (!( bestlap<= korido3)) bestlap = korido3;
		PlayerPrefs.SetFloat(lapidok, bestlap);
		if (!( korido1 <=1 || korido1<=2 || korido1 <=3)) if (!( currentrecordosszido <= osszido)) PlayerPrefs.SetFloat(raceidok, osszido);
		}
		
}
