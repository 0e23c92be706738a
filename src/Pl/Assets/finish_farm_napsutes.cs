/*
 * Acts as a lap trigger on a tractor race track. Each opponent tagged ellenfel1 through ellenfel18
 * that enters the collider is steered onward with a random offset and gets one more counted pass,
 * and its race time is taken from the Korido component on ido on its third pass. A player pass
 * counts only when more than 500 frames have gone by since the last counted one and the current
 * lap time is over 70; each counted pass moves the lap display on korok and the lap flags on
 * Korido forward. On the third counted player lap, Finished shows the result, stops the player,
 * hands the lap times to savehighscore, ranks the player against opponents that already have three
 * passes, writes unlock keys to PlayerPrefs and moves the camera onto a new pivot. raceended, set
 * after Finished, stops all further counting and opponent steering.
 */
using UnityEngine;

public class finish_farm_napsutes : MonoBehaviour {

    /// <summary>
    /// Transform written as the target of every opponent and of the dummy that enters this trigger.
    /// </summary>
    public Transform hova;
	/// <summary>
	/// Found by the "laps" tag in Start; its korszamlalo.kor receives the lap number to show.
	/// </summary>
	public GameObject korok;
	/// <summary>
	/// Frames since the last counted player pass: raised once per Update and reset to 0 only when a
	/// player entry passes the 500-frame gate.
	/// </summary>
	public int timer;
	/// <summary>
	/// Must carry both a Korido, which supplies times and lap flags, and a GUIText whose text is
	/// copied into idoscore at the finish.
	/// </summary>
	public GameObject ido;
	public GameObject idoscore;
	public GameObject finished;
	public GameObject eredmenyek;
	/// <summary>
	/// Rebuilt on every trigger entry and written to the entering opponent's Anomaly; x is an int
	/// from -5 to 4 because the int overload of Random.Range excludes its upper bound, y is 0 and z
	/// is 2.
	/// </summary>
	public Vector3 veletlen;
	public Transform thisTransform;
	
	/// <summary>
	/// Per-opponent counts of trigger entries made while raceended is false; unlike the player, no
	/// frame gap or lap time is required, so every entry counts, and the third one stores the
	/// matching race time.
	/// </summary>
	public	int	ellen1kor;
	public	int	ellen2kor;
	public	int	ellen3kor;
	public	int	ellen4kor;
	public	int	ellen5kor;
	public	int	ellen6kor;
	public	int ellen7kor;
	public	int ellen8kor;
	public	int ellen9kor;
	public	int ellen10kor;
	public	int ellen11kor;
	public	int ellen12kor;
	public	int ellen13kor;
	public	int ellen14kor;
	public	int ellen15kor;
	public	int ellen16kor;
	public	int ellen17kor;
	public	int ellen18kor;
	/// <summary>
	/// Counted player laps, 0 to 3; it also selects which Korido lap time is tested against 70.
	/// </summary>
	public	int playerkor;
	
	/// <summary>
	/// Finishing place; it starts at 1 and Finished raises it once for each faster opponent that
	/// has finished.
	/// </summary>
	public	int	Playerpos=1;

	/// <summary>
	/// Korido.currentTime taken when the opponent's count reaches exactly 3; it stays 0 for an
	/// opponent that never gets there, which is why Finished also checks the count.
	/// </summary>
	public	float ellen1racetime;
	public	float ellen2racetime;
	public	float ellen3racetime;
	public	float ellen4racetime;
	public	float ellen5racetime;
	public	float ellen6racetime;
	public	float ellen7racetime;
	public	float ellen8racetime;
	public	float ellen9racetime;
	public	float ellen10racetime;
	public	float ellen11racetime;
	public	float ellen12racetime;
	public	float ellen13racetime;
	public	float ellen14racetime;
	public	float ellen15racetime;
	public	float ellen16racetime;
	public	float ellen17racetime;
	public	float ellen18racetime;
	/// <summary>
	/// Set just before Finished runs, because the ranking there compares opponent times against it.
	/// </summary>
	public	float playerracetime;
	/// <summary>
	/// Once true, opponents are neither steered nor counted and player entries are ignored.
	/// </summary>
	public	bool	raceended;
	
	public void Start()
	{
		// The tag lookups replace any inspector values for korok and eredmenyek.
		korok =(GameObject) GameObject.FindWithTag("laps");
		eredmenyek =(GameObject) GameObject.FindWithTag("eredmenyek");
        thisTransform = (Transform)GetComponent(typeof(Transform));
	}
	public void Update()
	{
		// Counts frames, not seconds, so the real time covered by the 500-frame gate depends on
		// frame rate.
		timer ++;
	}
    public void OnTriggerEnter( Collider other) {
		// A new offset is drawn on every entry, including entries by the dummy or the player, who
		// do not use it.
		veletlen = new Vector3(Random.Range(-5, 5), 0, 2);
		if(other.gameObject.CompareTag("ellenfel1")){
			// The component is fetched with FindWithTag rather than from other, so the target,
			// Anomaly and lastcheckpoint values go to the object FindWithTag returns for that tag.
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen1kor ++;
				// Only equality with 3 stores the time, so a fourth or later entry leaves the
				// stored time unchanged.
				if(ellen1kor==3) ellen1racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		// The same steering-then-counting pair repeats for each opponent tag up to ellenfel18, and
		// each branch touches only its own count and time fields.
		if (other.gameObject.CompareTag("ellenfel2")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen2kor ++;
				if(ellen2kor==3) ellen2racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel3")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen3kor ++;
				if(ellen3kor==3) ellen3racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel4")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen4kor ++;
				if(ellen4kor==3) ellen4racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel5")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen5kor ++;
				if(ellen5kor==3) ellen5racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel6")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen6kor ++;
				if(ellen6kor==3) ellen6racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel7")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen7kor ++;
				if(ellen7kor==3) ellen7racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel8")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen8kor ++;
				if(ellen8kor==3) ellen8racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel9")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen9kor ++;
				if(ellen9kor==3) ellen9racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel10")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen10kor ++;
				if(ellen10kor==3) ellen10racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
				if(other.gameObject.CompareTag("ellenfel11")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen11kor ++;
				if(ellen11kor==3) ellen11racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel12")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel12").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel12").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel12").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen12kor ++;
				if(ellen12kor==3) ellen12racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel13")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel13").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel13").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel13").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen13kor ++;
				if(ellen13kor==3) ellen13racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel14")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel14").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel14").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel14").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen14kor ++;
				if(ellen14kor==3) ellen14racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel15")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel15").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel15").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel15").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen15kor ++;
				if(ellen15kor==3) ellen15racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel16")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel16").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel16").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel16").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen16kor ++;
				if(ellen16kor==3) ellen16racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel17")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel17").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel17").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel17").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen17kor ++;
				if(ellen17kor==3) ellen17racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		if (other.gameObject.CompareTag("ellenfel18")){
			if(!raceended){
				((enemi_traktors) GameObject.FindWithTag("ellenfel18").GetComponent(typeof(enemi_traktors))).target = hova;
				((enemi_traktors) GameObject.FindWithTag("ellenfel18").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
				((enemi_traktors) GameObject.FindWithTag("ellenfel18").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			}
			if(!raceended){
				ellen18kor ++;
				if(ellen18kor==3) ellen18racetime = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
			}
		}
		// The dummy only gets a new target: it has no count and no raceended check.
		if (other.gameObject.CompareTag("dummy")){
			((dummy) GameObject.FindWithTag("dummy").GetComponent(typeof(dummy))).target = hova;
		}
		// lastcheckpoint is updated on each player entry before the race ends, even when the frame
		// gate below blocks lap counting.
		if (other.gameObject.CompareTag("Player") && !raceended){
			((new_traki_control) GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).lastcheckpoint = thisTransform;
			// Because timer starts at 0, an entry within the first 500 frames after Start is not
			// counted.
			if(timer>500){
				timer =0;
				Korido laps = (Korido)ido.GetComponent(typeof(Korido));
				// Example: with playerkor 0 and aktualiskoridolap1 at 85, the lap 1 time is
				// tested, 85 > 70 holds and playerkor becomes 1; with a lap time of 40 nothing
				// advances and the player must pass again later.
				if ((playerkor == 0 ? laps.aktualiskoridolap1 : playerkor == 1 ? laps.aktualiskoridolap2 : laps.aktualiskoridolap3) > 70)
					playerkor++;
				// The increment above runs first, so these checks see the new playerkor in the
				// same call; with playerkor now 1 and the lap 1 time still over 70, the display
				// moves to lap 2 and Korido's lap1 flag is cleared and lap2 is set.
				if(playerkor == 1 && ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap1 > 70){
					((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 2;
					((Korido) ido.GetComponent(typeof(Korido))).lap1 = false;
					((Korido) ido.GetComponent(typeof(Korido))).lap2 = true;
				}
				if(playerkor == 2 && ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap2 > 70){
					((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 3;
					((Korido) ido.GetComponent(typeof(Korido))).lap2 = false;
					((Korido) ido.GetComponent(typeof(Korido))).lap3 = true;
				}
				// On the third lap kor stays 3, lap3 is cleared and the total time is taken before
				// Finished ranks the player.
				if(playerkor == 3 && ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap3 > 70){
					((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 3;
					((Korido) ido.GetComponent(typeof(Korido))).lap3 = false;
					playerracetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
					Finished();
					// Set after Finished returns, so later entries by any car leave the opponent
					// counts and times as they were at the finish.
					raceended = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Shows the result and ends the player's run: swaps the live timer for the score text, zeroes
	/// the player's top and reverse speed, enables savehighscore with the three lap times and the
	/// total, works out the place, writes PlayerPrefs keys and attaches the camera to a pivot on
	/// the player.
	/// </summary>
	public void Finished () {
		// ido's text is copied into idoscore so the final time stays on screen after ido is
		// hidden.
		idoscore.SetActive(true);
		((GUIText) idoscore.GetComponent(typeof(GUIText))).text = ((GUIText) ido.GetComponent(typeof(GUIText))).text;
		ido.SetActive(false);
		finished.SetActive(true);
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first finish stores 1.
		PlayerPrefs.SetInt("playedxtimes",PlayerPrefs.GetInt("playedxtimes")+1);
		((new_traki_control) GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).maxReverseSpeed = 0;
		((new_traki_control) GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).topSpeed = 0;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).enabled = true;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido1 = ((Korido)ido.GetComponent(typeof(Korido))).aktualiskoridolap1;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido2 = ((Korido)ido.GetComponent(typeof(Korido))).aktualiskoridolap2;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido3 = ((Korido)ido.GetComponent(typeof(Korido))).aktualiskoridolap3;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).osszido = ((Korido)ido.GetComponent(typeof(Korido))).currentTime;
		// Example: if opponents 3 and 7 have three passes with times 95 and 110 and playerracetime
		// is 100, only opponent 3 counts and the place becomes 2; an opponent with fewer than
		// three passes is not counted, however far ahead it was.
		if (ellen1kor>=3 && ellen1racetime < playerracetime) Playerpos++;
		if (ellen2kor>=3 && ellen2racetime < playerracetime) Playerpos++;
		if (ellen3kor>=3 && ellen3racetime < playerracetime) Playerpos++;
		if (ellen4kor>=3 && ellen4racetime < playerracetime) Playerpos++;
		if (ellen5kor>=3 && ellen5racetime < playerracetime) Playerpos++;
		if (ellen6kor>=3 && ellen6racetime < playerracetime) Playerpos++;
		if (ellen7kor>=3 && ellen7racetime < playerracetime) Playerpos++;
		if (ellen8kor>=3 && ellen8racetime < playerracetime) Playerpos++;
		if (ellen9kor>=3 && ellen9racetime < playerracetime) Playerpos++;
		if (ellen10kor>=3 && ellen10racetime < playerracetime) Playerpos++;
		if (ellen11kor>=3 && ellen11racetime < playerracetime) Playerpos++;
		if (ellen12kor>=3 && ellen12racetime < playerracetime) Playerpos++;
		if (ellen13kor>=3 && ellen13racetime < playerracetime) Playerpos++;
		if (ellen14kor>=3 && ellen14racetime < playerracetime) Playerpos++;
		if (ellen15kor>=3 && ellen15racetime < playerracetime) Playerpos++;
		if (ellen16kor>=3 && ellen16racetime < playerracetime) Playerpos++;
		if (ellen17kor>=3 && ellen17racetime < playerracetime) Playerpos++;
		if (ellen18kor>=3 && ellen18racetime < playerracetime) Playerpos++;
		
		// Written to the GUIText of the finished object that was made active above.
		finished.guiText.text="Finished on " + Playerpos +" place";
		
		// A place of 1 or 2 writes 1 under the key held in ujpalya, and first place also writes 1
		// under the key in nyeremeny; other places write neither key.
		if(Playerpos <= 2){
			
			PlayerPrefs.SetInt (ujpalya, 1);
			
			if(Playerpos <= 1)
			{
				PlayerPrefs.SetInt (nyeremeny, 1);
			}
			
		}
		

		// The camera handover: SmoothFollow is turned off and the main camera becomes a child of a
		// new pivot, so it moves with the player through the transform hierarchy.
		Transform traki = (Transform)GameObject.FindWithTag("Player").GetComponent(typeof(Transform));
		// The pivot is spawned 2 units above the player and parented to the player, so it keeps
		// that offset as the player moves.
		Transform camcenter = (Transform) Instantiate(centerforcam, traki.position + new Vector3(0, 2, 0), Quaternion.identity);
		camcenter.parent = traki;
		((SmoothFollow) GameObject.FindWithTag("MainCamera").GetComponent(typeof(SmoothFollow))).enabled = false;
		((Transform) GameObject.FindWithTag("MainCamera").GetComponent(typeof(Transform))).parent = camcenter;
		
	}

    /// <summary>
    /// Prefab instantiated as the camera pivot at the finish.
    /// </summary>
    public Transform centerforcam;
    /// <summary>
    /// PlayerPrefs key name set to 1 for a place of 2 or better.
    /// </summary>
    public string ujpalya;
    /// <summary>
    /// PlayerPrefs key name set to 1 only for first place.
    /// </summary>
    public string nyeremeny;
}
