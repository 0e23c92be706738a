/*
 * Keeps best lap and race times under the PlayerPrefs keys named by lapidok and raceidok. Start
 * reads the stored records. Every frame, Update writes the best valid lap, and once all three laps
 * exceed 1 it writes osszido if that total beats the stored one.
 */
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
		// A stored 0 counts as no record, and lap values of 1 or less are ignored; for example,
		// stored 50 with laps 48, 45, 0 gives bestlap 48, then 45.
		if ((currentrecordkorido > korido1 || currentrecordkorido == 0) && korido1 > 1) bestlap = korido1;
		if (bestlap > korido2 && korido2 > 1) bestlap = korido2;
		if (bestlap > korido3 && korido3 > 1) bestlap = korido3;
		PlayerPrefs.SetFloat(lapidok, bestlap);
		if (!( korido1 <=1 || korido2<=1 || korido3 <=1)) if (currentrecordosszido > osszido || currentrecordosszido == 0) PlayerPrefs.SetFloat(raceidok, osszido);
		}
		
}
