/*
 * Acts as a trigger line on the track that counts passes for up to eleven opponent vehicles and
 * the player, and ends the race for the player after the third counted pass. Each opponent that
 * enters is sent toward `hova` with a random offset, given this transform as its last checkpoint,
 * and has the Korido `currentTime` stored when its counter reaches 3. A player pass counts only
 * when more than 500 frames have elapsed since the last counted pass and the current lap time
 * exceeds 70. On the third counted pass, `Finished` freezes the player, ranks them against the
 * stored opponent times, saves progress to PlayerPrefs and hands the camera to a new pivot.
 * `Start` must run before any trigger, because the handlers use the objects it looks up; `ido`,
 * `idoscore`, `finished`, `hova` and `centerforcam` are not assigned in this code and must be set
 * in the Inspector.
 */
using UnityEngine;
[System.Serializable]
public class finish_sivatag : MonoBehaviour
{
	public Transform thisTransform;
	public Transform hova;
	public GameObject korok;
	/// <summary>
	/// Frame counter that is incremented once per `Update` and reset to 0 on each counted player
	/// pass, so the 500 limit is measured in frames rather than seconds.
	/// </summary>
	public int timer;
	public GameObject ido;
	public GameObject idoscore;
	public GameObject finished;
	public GameObject eredmenyek;
	/// <summary>
	/// Offset rebuilt on every trigger entry; `Random.Range` with integer bounds excludes the
	/// maximum, so x is a whole number from -5 to 4.
	/// </summary>
	public Vector3 veletlen;
	public Transform centerforcam;
	/// <summary>
	/// Per-opponent pass counters; the matching race time is captured only when a counter equals
	/// exactly 3.
	/// </summary>
	public int ellen1kor;
	public int ellen2kor;
	public int ellen3kor;
	public int ellen4kor;
	public int ellen5kor;
	public int ellen6kor;
	public int ellen7kor;
	public int ellen8kor;
	public int ellen9kor;
	public int ellen10kor;
	public int ellen11kor;
	public int playerkor;
	/// <summary>
	/// Starts at 1 and is raised once in `Finished` for each opponent that completed three passes
	/// in less time than the player.
	/// </summary>
	public int Playerpos = 1;
	/// <summary>
	/// Stays 0 until the opponent's third pass, which is why `Finished` also checks the pass
	/// counter before comparing times.
	/// </summary>
	public float ellen1racetime;
	public float ellen2racetime;
	public float ellen3racetime;
	public float ellen4racetime;
	public float ellen5racetime;
	public float ellen6racetime;
	public float ellen7racetime;
	public float ellen8racetime;
	public float ellen9racetime;
	public float ellen10racetime;
	public float ellen11racetime;
	public float playerracetime;
	/// <summary>
	/// Set after `Finished` runs; from then on no pass is counted and the player branch is skipped.
	/// </summary>
	public bool raceended;
	/// <summary>
	/// PlayerPrefs key names that `Finished` sets to 1, depending on the player's place.
	/// </summary>
	public string ujpalya;
	public string nyeremeny;
	public virtual void Start()
	{
		// Looks up objects by tag once; the trigger handler and `Finished` dereference `korok` and
		// `eredmenyek` without null checks.
		korok = GameObject.FindWithTag("laps");
		eredmenyek = GameObject.FindWithTag("eredmenyek");
		thisTransform = (Transform) this.GetComponent(typeof(Transform));
	}
	
	public virtual void Update()
	{
		timer++;
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		// A single offset is shared by whichever branch matches in this call.
		veletlen = new Vector3(Random.Range(-5,5),0,2);
		// Unlike the later opponent branches, this one redirects ellenfel1 even after the race has
		// ended; only its counting is gated by `raceended`.
		if (other.gameObject.CompareTag("ellenfel1"))
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen1kor++;
				// Using `==` rather than `>=` means later passes never overwrite the recorded
				// finish time.
				if (ellen1kor == 3)
				{
					ellen1racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		// Same steering update and counting as ellenfel1, but the whole branch is skipped once the
		// race has ended; ellenfel3 to ellenfel11 below repeat this pattern with their own fields.
		if (other.gameObject.CompareTag("ellenfel2") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen2kor++;
				if (ellen2kor == 3)
				{
					ellen2racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel3") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen3kor++;
				if (ellen3kor == 3)
				{
					ellen3racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel4") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen4kor++;
				if (ellen4kor == 3)
				{
					ellen4racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel5") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen5kor++;
				if (ellen5kor == 3)
				{
					ellen5racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel6") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen6kor++;
				if (ellen6kor == 3)
				{
					ellen6racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel7") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen7kor++;
				if (ellen7kor == 3)
				{
					ellen7racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel8") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen8kor++;
				if (ellen8kor == 3)
				{
					ellen8racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel9") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen9kor++;
				if (ellen9kor == 3)
				{
					ellen9racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel10") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen10kor++;
				if (ellen10kor == 3)
				{
					ellen10racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel11") && !raceended)
		{
			((enemi_traktors) GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen11kor++;
				if (ellen11kor == 3)
				{
					ellen11racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		// The dummy only receives a new target; it has no counter and does not take part in
		// ranking.
		if (other.gameObject.CompareTag("dummy"))
		{
			((dummy) GameObject.FindWithTag("dummy").GetComponent(typeof(dummy))).target = hova;
		}
		// The player's last checkpoint is updated on every entry, even when the pass itself is
		// rejected by the frame limit below.
		if (other.gameObject.CompareTag("Player") && !raceended)
		{
			((new_traki_control) GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).lastcheckpoint = thisTransform;
			// Ignores re-entries within 500 frames, so lingering in the trigger counts as one
			// pass.
			if (timer > 500)
			{
				timer = 0;
				Korido laps = (Korido) ido.GetComponent(typeof(Korido));
				// Tests the lap time belonging to the current count: 0 reads lap 1, 1 reads lap 2,
				// and anything higher reads lap 3. For example, with `playerkor` 0 and
				// `aktualiskoridolap1` at 85, the count becomes 1.
				if ((playerkor == 0 ? laps.aktualiskoridolap1 : playerkor == 1 ? laps.aktualiskoridolap2 : laps.aktualiskoridolap3) > 70)
					playerkor++;
				// These checks run on the updated count and repeat the same > 70 test on the lap
				// just finished. When no increment happened they may run again, but they only
				// rewrite the same values.
				if (playerkor == 1)
				{
					if (!(((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap1 <= 70))
					{
						((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 2;
						((Korido) ido.GetComponent(typeof(Korido))).lap1 = false;
						((Korido) ido.GetComponent(typeof(Korido))).lap2 = true;
					}
				}
				// Second counted pass: the displayed lap becomes 3 and the Korido lap flags move
				// from lap 2 to lap 3.
				if (playerkor == 2)
				{
					if (!(((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap2 <= 70))
					{
						((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 3;
						((Korido) ido.GetComponent(typeof(Korido))).lap2 = false;
						((Korido) ido.GetComponent(typeof(Korido))).lap3 = true;
					}
				}
				// Third counted pass finishes the race; the lap display stays at 3.
				if (playerkor == 3)
				{
					if (!(((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap3 <= 70))
					{
						((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 3;
						((Korido) ido.GetComponent(typeof(Korido))).lap3 = false;
						// Must be set before `Finished`, because the placing comparisons read
						// `playerracetime`.
						playerracetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
						Finished();
						// Set after `Finished`, so later entries by the player or by opponents 2
						// to 11 are ignored.
						raceended = true;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Reads the timer values from `ido` after disabling it, which still works because
	/// `GetComponent` also finds components on inactive objects.
	/// </summary>
	public virtual void Finished()
	{
		idoscore.SetActive(true);
		((GUIText) idoscore.GetComponent(typeof(GUIText))).text = ((GUIText) ido.GetComponent(typeof(GUIText))).text;
		ido.SetActive(false);
		finished.SetActive(true);
		// `GetInt` returns 0 for a missing key, so the first finish stores 1.
		PlayerPrefs.SetInt("playedxtimes",PlayerPrefs.GetInt("playedxtimes") + 1);
		((new_traki_control) GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).maxReverseSpeed = 0;
		((new_traki_control) GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).topSpeed = 0;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).enabled = true;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido1 = ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap1;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido2 = ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap2;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido3 = ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap3;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).osszido = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
		// Opponents that have not yet made three passes never lower the player's place, even
		// though their stored time is still 0. For example, with opponent times 95.2 and 101.0 and
		// a player time of 98.5, `Playerpos` ends at 2.
		if (ellen1kor >= 3 && ellen1racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen2kor >= 3 && ellen2racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen3kor >= 3 && ellen3racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen4kor >= 3 && ellen4racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen5kor >= 3 && ellen5racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen6kor >= 3 && ellen6racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen7kor >= 3 && ellen7racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen8kor >= 3 && ellen8racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen9kor >= 3 && ellen9racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen10kor >= 3 && ellen10racetime < playerracetime)
		{
			Playerpos++;
		}
		if (ellen11kor >= 3 && ellen11racetime < playerracetime)
		{
			Playerpos++;
		}
		finished.guiText.text = "Finished on " + Playerpos + " place";
		// Places 1 and 2 both set the `ujpalya` key; only place 1 also sets `nyeremeny`.
		if (Playerpos <= 2)
		{
			PlayerPrefs.SetInt(ujpalya,1);
			if (Playerpos <= 1)
			{
				PlayerPrefs.SetInt(nyeremeny,1);
			}
		}
		// Spawns the `centerforcam` prefab 2 units above the player and parents it to them, so it
		// follows the player.
		Transform traki = (Transform) GameObject.FindWithTag("Player").GetComponent(typeof(Transform));
		Transform camcenter = (Transform) Object.Instantiate(centerforcam, traki.position + new Vector3(0, 2f, 0), Quaternion.identity);
		// `SmoothFollow` is disabled and the main camera is parented to the new pivot, so from now
		// on the camera moves with the pivot.
		camcenter.parent = traki;
		((SmoothFollow) GameObject.FindWithTag("MainCamera").GetComponent(typeof(SmoothFollow))).enabled = false;
		((Transform) GameObject.FindWithTag("MainCamera").GetComponent(typeof(Transform))).parent = camcenter;
	}
	
	
	public virtual void Main()
	{
	}
}
