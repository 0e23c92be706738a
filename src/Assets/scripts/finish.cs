/*
 * Acts as a trigger-volume checkpoint that counts laps for up to eighteen tagged opponents and the
 * player, and ends the race when the player completes a third lap. Each entry by an opponent
 * redirects its enemi_traktors steering to the next waypoint with a random offset, and bumps its
 * lap count. On the third count it records the shared Korido clock. Player entries are throttled
 * by a frame counter that Update advances, and each is gated by that lap's elapsed time. Finished
 * then ranks the player against the recorded opponent times, saves results and progress flags to
 * PlayerPrefs, and moves the camera to orbit the player.
 */
using UnityEngine;

[System.Serializable]
public class finish : MonoBehaviour {
	/// <summary>
	/// Waypoint handed to every opponent and the dummy that passes through this trigger, as their
	/// next steering target.
	/// </summary>
	public Transform hova;

	/// <summary>
	/// Overwritten in Start by a tag lookup, so any Inspector value here is replaced at runtime.
	/// </summary>
	public GameObject korok;
	/// <summary>
	/// Number of Update calls since the last accepted player crossing. It rises by one per frame
	/// and is reset in OnTriggerEnter once it exceeds 500.
	/// </summary>
	public int timer;
	/// <summary>
	/// Must be assigned in the Inspector. It supplies both the Korido lap and race clock and the
	/// GUIText copied into idoscore by Finished.
	/// </summary>
	public GameObject ido;
	public GameObject idoscore;
	public GameObject finished;
	public GameObject eredmenyek;
	/// <summary>
	/// Offset given to opponents as Anomaly. It is rebuilt on every trigger entry, and that one
	/// value is shared by whichever branch matches.
	/// </summary>
	public Vector3 veletlen;

	/// <summary>
	/// Cached in Start and given to opponents and the player as their lastcheckpoint.
	/// </summary>
	public Transform thisTransform;

	/// <summary>
	/// Per-opponent lap counts, indexed by the number in the opponent's tag. Only reaching exactly
	/// 3 records a race time, and later entries keep counting without overwriting it.
	/// </summary>
	public int ellen1kor,ellen2kor,ellen3kor,ellen4kor,ellen5kor,ellen6kor,ellen7kor,ellen8kor,ellen9kor,ellen10kor,ellen11kor;
	public int ellen12kor,ellen13kor,ellen14kor,ellen15kor,ellen16kor,ellen17kor,ellen18kor;
	public int playerkor;
	/// <summary>
	/// Finishing place, starting at 1. Finished adds one for each opponent that finished earlier,
	/// so it is only meaningful after Finished has run once.
	/// </summary>
	public int Playerpos = 1;
	/// <summary>
	/// Race times sampled from Korido.currentTime at the moment each racer's lap count hits 3. An
	/// opponent that never gets there keeps 0, but Finished ignores it because its lap count is
	/// below 3.
	/// </summary>
	public float ellen1racetime,ellen2racetime,ellen3racetime,ellen4racetime,ellen5racetime,ellen6racetime,ellen7racetime;
	public float ellen8racetime,ellen9racetime,ellen10racetime,ellen11racetime,ellen12racetime,ellen13racetime,ellen14racetime;
	public float ellen15racetime,ellen16racetime,ellen17racetime,ellen18racetime,playerracetime;
	/// <summary>
	/// Set right after Finished runs. From then on no further opponent or player crossings are
	/// counted.
	/// </summary>
	public bool raceended;
	/// <summary>
	/// Prefab instantiated above the player at the finish, to act as a parent pivot for the main
	/// camera.
	/// </summary>
	public Transform centerforcam;
	/// <summary>
	/// PlayerPrefs key names, set in the Inspector. ujpalya is written for a finish in the top two,
	/// and nyeremeny only for first place.
	/// </summary>
	public string ujpalya,nyeremeny;

	// Use this for initialization
	
	
	public void Start () 
	{
		// Tag lookups run once here. If no object carries the tag, korok or eredmenyek stay null,
		// and the later GetComponent calls on them fail.
		korok = GameObject.FindWithTag("laps");
		eredmenyek = GameObject.FindWithTag("eredmenyek");
		thisTransform = GetComponent<Transform>();

	}
	public void Update () 
	{
		// Counts frames, not seconds, so how long 500 counts lasts depends on the frame rate.
		timer++;
		
	}
	/// <summary>
	/// Checks the entering collider's tag against every opponent tag, the dummy tag and the player
	/// tag in turn. Each opponent branch fetches the object by tag through FindWithTag rather than
	/// using other, so it relies on the tags being unique.
	/// </summary>
	public void OnTriggerEnter (Collider other) {
		// The integer overload of Random.Range excludes its upper bound. X is therefore a whole
		// number from -5 to 4, with y 0 and z 2, for example (3,0,2).
		veletlen  = new Vector3(Random.Range(-5,5),0,2);

		// Retargets the opponent to hova with the random offset and stores this checkpoint. It
		// then counts a lap and, on the third, snapshots the shared race clock as that opponent's
		// finishing time.
		if(other.gameObject.CompareTag ("ellenfel1") && raceended == false){
			GameObject.FindWithTag("ellenfel1").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel1").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel1").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen1kor++;
				// Equality is checked, not >=, so the time is captured only once. A fourth pass
				// leaves ellen1racetime unchanged.
				if(ellen1kor ==3){
					ellen1racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel2") && raceended == false){
			GameObject.FindWithTag("ellenfel2").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel2").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel2").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen2kor++;
				if(ellen2kor ==3){
					ellen2racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel3") && raceended == false){
			GameObject.FindWithTag("ellenfel3").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel3").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel3").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen3kor++;
				if(ellen3kor ==3){
					ellen3racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel4") && raceended == false){
			GameObject.FindWithTag("ellenfel4").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel4").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel4").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen4kor++;
				if(ellen4kor ==3){
					ellen4racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel5") && raceended == false){
			GameObject.FindWithTag("ellenfel5").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel5").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel5").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen5kor++;
				if(ellen5kor ==3){
					ellen5racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel6") && raceended == false){
			GameObject.FindWithTag("ellenfel6").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel6").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel6").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen6kor++;
				if(ellen6kor ==3){
					ellen6racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}

			if(other.gameObject.CompareTag ("ellenfel7") && raceended == false){
			GameObject.FindWithTag("ellenfel7").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel7").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel7").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen7kor++;
				if(ellen7kor ==3){
					ellen7racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}

			if(other.gameObject.CompareTag ("ellenfel8") && raceended == false){
			GameObject.FindWithTag("ellenfel8").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel8").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel8").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen8kor++;
				if(ellen8kor ==3){
					ellen8racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel9") && raceended == false){
			GameObject.FindWithTag("ellenfel9").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel9").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel9").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen9kor++;
				if(ellen9kor ==3){
					ellen9racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel10") && raceended == false){
			GameObject.FindWithTag("ellenfel10").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel10").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel10").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen10kor++;
				if(ellen10kor ==3){
					ellen10racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel11") && raceended == false){
			GameObject.FindWithTag("ellenfel11").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel11").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel11").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen11kor++;
				if(ellen11kor ==3){
					ellen11racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel12") && raceended == false){
			GameObject.FindWithTag("ellenfel12").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel12").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel12").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen12kor++;
				if(ellen12kor ==3){
					ellen12racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel13") && raceended == false){
			GameObject.FindWithTag("ellenfel13").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel13").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel13").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen13kor++;
				if(ellen13kor ==3){
					ellen13racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
		//nincsen 14es..így csak duplikálom a 13ast.
			if(other.gameObject.CompareTag ("ellenfel13") && raceended == false){
			GameObject.FindWithTag("ellenfel13").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel13").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel13").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				if(ellen13kor ==3){
					ellen13racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel14") && raceended == false){
			GameObject.FindWithTag("ellenfel14").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel14").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel14").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen14kor++;
				if(ellen14kor ==3){
					ellen14racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel15") && raceended == false){
			GameObject.FindWithTag("ellenfel15").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel15").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel15").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen15kor++;
				if(ellen15kor ==3){
					ellen15racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel16") && raceended == false){
			GameObject.FindWithTag("ellenfel16").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel16").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel16").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen16kor++;
				if(ellen16kor ==3){
					ellen16racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			if(other.gameObject.CompareTag ("ellenfel17") && raceended == false){
			GameObject.FindWithTag("ellenfel17").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel17").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel17").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen17kor++;
				if(ellen17kor ==3){
					ellen17racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
			// Last opponent branch. Opponents above 18 have no counter, so they would be steered
			// by nothing here.
			if(other.gameObject.CompareTag ("ellenfel18") && raceended == false){
			GameObject.FindWithTag("ellenfel18").GetComponent<enemi_traktors>().target = hova;
			GameObject.FindWithTag("ellenfel18").GetComponent<enemi_traktors>().Anomaly =veletlen;
			GameObject.FindWithTag("ellenfel18").GetComponent<enemi_traktors>().lastcheckpoint = thisTransform;
			if(raceended==false){
				ellen18kor++;
				if(ellen18kor ==3){
					ellen18racetime =ido.GetComponent<Korido>().currentTime;
				}
			}
			
		}
		
		// No raceended check here, so the dummy keeps being retargeted to hova even after the race
		// is over.
		if(other.gameObject.CompareTag ("dummy")){
			GameObject.FindWithTag("dummy").GetComponent<dummy>().target = hova;
			
		}
		// The player's lastcheckpoint is refreshed on every entry before the race ends, even when
		// the lap is not counted.
		if (other.gameObject.CompareTag ("Player") && raceended == false){
			GameObject.FindWithTag("Player").GetComponent<new_traki_control>().lastcheckpoint = thisTransform;
			
			// Timer is reset on any crossing made after 500 frames, even if the lap-time test
			// below then fails. Crossings within 500 frames of the last reset are ignored
			// entirely.
			if(timer> 500){
				timer = 0;
				Korido laps = ido.GetComponent<Korido>();
				// Picks the elapsed time of the lap now in progress (playerkor 0 gives lap 1, 1
				// gives lap 2, 2 or more gives lap 3), and counts the lap only if that time
				// exceeds 70.
				if ((playerkor == 0 ? laps.aktualiskoridolap1 : playerkor == 1 ? laps.aktualiskoridolap2 : laps.aktualiskoridolap3) > 70)
					playerkor++;
				// These checks run after the increment. For example, with playerkor 0 and
				// aktualiskoridolap1 at 80, playerkor becomes 1, and this branch then shows lap 2
				// and switches Korido from lap1 to lap2.
				if(playerkor ==1 && ido.GetComponent<Korido>().aktualiskoridolap1 >70){
					korok.GetComponent<korszamlalo>().kor =2;
					ido.GetComponent<Korido>().lap1 = false;
					ido.GetComponent<Korido>().lap2 = true;
				}
				// The second accepted crossing moves playerkor from 1 to 2, shows lap 3 and hands
				// timing from lap2 to lap3.
				if(playerkor ==2 && ido.GetComponent<Korido>().aktualiskoridolap2 >70){
					korok.GetComponent<korszamlalo>().kor =3;
					ido.GetComponent<Korido>().lap2 = false;
					ido.GetComponent<Korido>().lap3 = true;
				}
				// The third accepted crossing ends the race. korszamlalo stays at 3 because there
				// is no fourth lap to show.
				if(playerkor ==3 && ido.GetComponent<Korido>().aktualiskoridolap3 >70){
					korok.GetComponent<korszamlalo>().kor =3;
					ido.GetComponent<Korido>().lap3 = false;
					// Must be stored before Finished is called, because Finished ranks the
					// opponents against playerracetime.
					playerracetime =ido.GetComponent<Korido>().currentTime;
					Finished();
					// Set after Finished, so this branch cannot run Finished a second time on a
					// later crossing.
					raceended = true;
				}
				
			}
		}

	}
	
	/// <summary>
	/// Called once, from the player's third counted lap. It swaps the running clock display for the
	/// score display, freezes the player and hands lap and total times to savehighscore. It then
	/// computes the finishing place, writes PlayerPrefs flags and re-parents the camera.
	/// </summary>
	public void Finished()
	{
		idoscore.SetActive(true);
		idoscore.GetComponent<GUIText>().text = ido.GetComponent<GUIText>().text;
		ido.SetActive(false);
		finished.SetActive(true);
		// GetInt returns 0 for a missing key, so the first finish stores 1.
		PlayerPrefs.SetInt("playedxtimes",PlayerPrefs.GetInt("playedxtimes")+1);
		// Zeroing both speed limits stops the player car from being driven after the finish.
		GameObject.FindWithTag("Player").GetComponent<new_traki_control>().maxReverseSpeed = 0;
		GameObject.FindWithTag("Player").GetComponent<new_traki_control>().topSpeed = 0;
		// Enabling savehighscore, then filling its fields in the same call, means its values are
		// set before its next Update runs.
		eredmenyek.GetComponent<savehighscore>().enabled = true;
		eredmenyek.GetComponent<savehighscore>().korido1 = ido.GetComponent<Korido>().aktualiskoridolap1;
		eredmenyek.GetComponent<savehighscore>().korido2 = ido.GetComponent<Korido>().aktualiskoridolap2;
		eredmenyek.GetComponent<savehighscore>().korido3 = ido.GetComponent<Korido>().aktualiskoridolap3;
		eredmenyek.GetComponent<savehighscore>().osszido = ido.GetComponent<Korido>().currentTime;
		// An opponent counts as ahead only if it reached 3 laps and its recorded time is strictly
		// lower. For example, two opponents at 95 and 110 against a player time of 120 give
		// Playerpos 3. A tie does not move the player down.
		if(ellen1kor >= 3 && ellen1racetime <playerracetime){
			Playerpos++;
		}
		if(ellen2kor >= 3 && ellen2racetime <playerracetime){
			Playerpos++;
		}
		if(ellen3kor >= 3 && ellen3racetime <playerracetime){
			Playerpos++;
		}
		if(ellen4kor >= 3 && ellen4racetime <playerracetime){
			Playerpos++;
		}
		if(ellen5kor >= 3 && ellen5racetime <playerracetime){
			Playerpos++;
		}
		if(ellen6kor >= 3 && ellen6racetime <playerracetime){
			Playerpos++;
		}
		if(ellen7kor >= 3 && ellen7racetime <playerracetime){
			Playerpos++;
		}
		if(ellen8kor >= 3 && ellen8racetime <playerracetime){
			Playerpos++;
		}
		if(ellen9kor >= 3 && ellen9racetime <playerracetime){
			Playerpos++;
		}
		if(ellen10kor >= 3 && ellen10racetime <playerracetime){
			Playerpos++;
		}
		if(ellen11kor >= 3 && ellen11racetime <playerracetime){
			Playerpos++;
		}
		if(ellen12kor >= 3 && ellen12racetime <playerracetime){
			Playerpos++;
		}
		if(ellen13kor >= 3 && ellen13racetime <playerracetime){
			Playerpos++;
		}
		if(ellen14kor >= 3 && ellen14racetime <playerracetime){
			Playerpos++;
		}
		if(ellen15kor >= 3 && ellen15racetime <playerracetime){
			Playerpos++;
		}
		if(ellen16kor >= 3 && ellen16racetime <playerracetime){
			Playerpos++;
		}
		if(ellen17kor >= 3 && ellen17racetime <playerracetime){
			Playerpos++;
		}
		if(ellen18kor >= 3 && ellen18racetime <playerracetime){
			Playerpos++;
		}
		finished.guiText.text = "Finished on "+Playerpos+" place";
		// With Playerpos 2, only the ujpalya key is set to 1. With Playerpos 1, both the ujpalya
		// and nyeremeny keys are set.
		if(Playerpos <= 2){
			PlayerPrefs.SetInt(ujpalya,1);
			if(Playerpos <=1){
				PlayerPrefs.SetInt(nyeremeny,1);
			}
		}
		Transform traki =GameObject.FindWithTag("Player").GetComponent<Transform>();
		// The pivot is placed 2 units above the player and then parented to it, so it follows the
		// player from now on.
		Transform camcenter = (Transform)Instantiate(centerforcam,traki.position+new Vector3(0,2,0),Quaternion.identity);
		camcenter.parent = traki;
		// SmoothFollow is disabled before the camera is re-parented, so it no longer moves the
		// camera. The camera then moves only with the pivot and the player.
		GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollow>().enabled = false;
		GameObject.FindWithTag("MainCamera").GetComponent<Transform>().parent = camcenter;

}
}
