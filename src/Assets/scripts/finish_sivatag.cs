[System.Serializable]
public class finish_sivatag : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform thisTransform;
	public UnityEngine.Transform hova;
	public UnityEngine.GameObject korok;
	public int timer;
	public UnityEngine.GameObject ido;
	public UnityEngine.GameObject idoscore;
	public UnityEngine.GameObject finished;
	public UnityEngine.GameObject eredmenyek;
	public UnityEngine.Vector3 veletlen;
	public UnityEngine.Transform centerforcam;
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
	public int Playerpos = 1;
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
	public bool raceended;
	public string ujpalya;
	public string nyeremeny;
	public virtual void Start()
	{
		korok = UnityEngine.GameObject.FindWithTag("laps");
		eredmenyek = UnityEngine.GameObject.FindWithTag("eredmenyek");
		thisTransform = (UnityEngine.Transform) this.GetComponent(typeof(UnityEngine.Transform));
	}
	
	public virtual void Update()
	{
		timer++;
	}
	
	public virtual void OnTriggerEnter( UnityEngine.Collider other )
	{
		veletlen = new UnityEngine.Vector3(UnityEngine.Random.Range(-5,5),(float)0,(float)2);
		if (other.gameObject.CompareTag("ellenfel1"))
		{
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen1kor++;
				if (ellen1kor == 3)
				{
					ellen1racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("ellenfel2") && !raceended)
		{
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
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
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).target = hova;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).Anomaly = veletlen;
			((enemi_traktors) UnityEngine.GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors))).lastcheckpoint = thisTransform;
			if (!raceended)
			{
				ellen11kor++;
				if (ellen11kor == 3)
				{
					ellen11racetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
				}
			}
		}
		if (other.gameObject.CompareTag("dummy"))
		{
			((dummy) UnityEngine.GameObject.FindWithTag("dummy").GetComponent(typeof(dummy))).target = hova;
		}
		if (other.gameObject.CompareTag("Player") && !raceended)
		{
			((new_traki_control) UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).lastcheckpoint = thisTransform;
			if (timer > 500)
			{
				timer = 0;
				Korido laps = (Korido) ido.GetComponent(typeof(Korido));
				if ((playerkor == 0 ? laps.aktualiskoridolap1 : playerkor == 1 ? laps.aktualiskoridolap2 : laps.aktualiskoridolap3) > 70)
					playerkor++;
				if (playerkor == 1)
				{
					if (!(((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap1 <= 70))
					{
						((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 2;
						((Korido) ido.GetComponent(typeof(Korido))).lap1 = false;
						((Korido) ido.GetComponent(typeof(Korido))).lap2 = true;
					}
				}
				if (playerkor == 2)
				{
					if (!(((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap2 <= 70))
					{
						((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 3;
						((Korido) ido.GetComponent(typeof(Korido))).lap2 = false;
						((Korido) ido.GetComponent(typeof(Korido))).lap3 = true;
					}
				}
				if (playerkor == 3)
				{
					if (!(((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap3 <= 70))
					{
						((korszamlalo) korok.GetComponent(typeof(korszamlalo))).kor = 3;
						((Korido) ido.GetComponent(typeof(Korido))).lap3 = false;
						playerracetime = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
						Finished();
						raceended = true;
					}
				}
			}
		}
	}
	
	public virtual void Finished()
	{
		idoscore.SetActive(true);
		((UnityEngine.GUIText) idoscore.GetComponent(typeof(UnityEngine.GUIText))).text = ((UnityEngine.GUIText) ido.GetComponent(typeof(UnityEngine.GUIText))).text;
		ido.SetActive(false);
		finished.SetActive(true);
		UnityEngine.PlayerPrefs.SetInt("playedxtimes",UnityEngine.PlayerPrefs.GetInt("playedxtimes") + 1);
		((new_traki_control) UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).maxReverseSpeed = 0;
		((new_traki_control) UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).topSpeed = 0;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).enabled = true;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido1 = ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap1;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido2 = ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap2;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).korido3 = ((Korido) ido.GetComponent(typeof(Korido))).aktualiskoridolap3;
		((savehighscore) eredmenyek.GetComponent(typeof(savehighscore))).osszido = ((Korido) ido.GetComponent(typeof(Korido))).currentTime;
		if (ellen1kor >= 3 && !(ellen1racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen2kor >= 3 && !(ellen2racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen3kor >= 3 && !(ellen3racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen4kor >= 3 && !(ellen4racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen5kor >= 3 && !(ellen5racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen6kor >= 3 && !(ellen6racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen7kor >= 3 && !(ellen7racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen8kor >= 3 && !(ellen8racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen9kor >= 3 && !(ellen9racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen10kor >= 3 && !(ellen10racetime >= playerracetime))
		{
			Playerpos++;
		}
		if (ellen11kor >= 3 && !(ellen11racetime >= playerracetime))
		{
			Playerpos++;
		}
		finished.guiText.text = "Finished on " + Playerpos + " place";
		if (!(Playerpos >= 2.5f))
		{
			UnityEngine.PlayerPrefs.SetInt(ujpalya,1);
			if (!(Playerpos >= 1.5f))
			{
				UnityEngine.PlayerPrefs.SetInt(nyeremeny,1);
			}
		}
		UnityEngine.Transform traki = (UnityEngine.Transform) UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(UnityEngine.Transform));
		UnityEngine.Transform _centerforcam = (UnityEngine.Transform) UnityEngine.Object.Instantiate(centerforcam, traki.position + new UnityEngine.Vector3((float)0, 2f, (float)0), UnityEngine.Quaternion.identity);
		_centerforcam.parent = traki;
		((SmoothFollow) UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent(typeof(SmoothFollow))).enabled = false;
		((UnityEngine.Transform) UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent(typeof(UnityEngine.Transform))).parent = _centerforcam;
	}
	
	
	public virtual void Main()
	{
	}
}
