/*
 * Runs a race clock that FixedUpdate advances and Update formats each frame into mm:ss:hh text,
 * except in the scene named "harvest", where the first lap display is blanked instead. Three
 * public lap flags, switched from outside, pick which GUIText displays are refreshed, and each
 * later lap subtracts the frozen times of the laps before it.
 */
using UnityEngine;
using System;

[Serializable]
public class Korido : MonoBehaviour
{
	// ---------------------------
	// Timer variables
	// ---------------------------
	public string displayedtime;
	public float minutes;
	public float seconds;
	public float fraction;
	public float minutes2;
	public float seconds2;
	public float fraction2;
	public float minutes3;
	public float seconds3;
	public float fraction3;
	/// <summary>
	/// Seconds summed in FixedUpdate, where Time.deltaTime reports the fixed step; nothing here
	/// resets it.
	/// </summary>
	public float currentTime;
	public bool lap1 = true;
	public bool lap2;
	public bool lap3;
	public float aktualiskoridolap1;
	public float aktualiskoridolap2;
	public float aktualiskoridolap3;
	public string korido1 = "00:00:00";
	public string korido2 = "00:00:00";
	public string korido3 = "00:00:00";
	public GameObject idoscorelap1;
	public GameObject idoscorelap2;
	public GameObject idoscorelap3;
	public string timeis;
	bool harvestmode;
	
	void Awake()
	{
		if (Application.loadedLevelName == "harvest")
		harvestmode = true;
		else idoscorelap1.guiText.text = " ";
		
	}

	void Update()
	{
		// Update the timer
		if (!harvestmode)
		UpdateTimerText();
		if (harvestmode)
		idoscorelap1.guiText.text = " ";
	}
   
	public void UpdateTimerText()
	{
		   // Example: currentTime 75.37 gives minutes 1, seconds 15 and fraction 37, so the text
		   // reads 01:15:37, the last field being hundredths.
		   minutes = Mathf.Floor(currentTime / 60);
		   seconds = Mathf.Floor(currentTime % 60);
		   fraction = Mathf.Floor((currentTime * 100) % 100);
		   timeis = String.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
		if (lap1)
	{
		   idoscorelap1.guiText.text = String.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
		   // While lap1 stays true this follows the clock; once lap1 is cleared it freezes and
		   // becomes the lap 1 time that lap2 and lap3 subtract.
		   aktualiskoridolap1 = currentTime;
	}
		if (lap2)
	{
		   aktualiskoridolap2 = currentTime - aktualiskoridolap1;
		   minutes2 = Mathf.Floor(aktualiskoridolap2 / 60);
		   seconds2 = Mathf.Floor(aktualiskoridolap2 % 60);
		   fraction2 = Mathf.Floor((aktualiskoridolap2 * 100) % 100);
		   idoscorelap2.guiText.text = String.Format("{0:00}:{1:00}:{2:00}", minutes2, seconds2, fraction2);
	}
		if (lap3)
	{
		   // If lap2 were still true here, aktualiskoridolap2 would equal currentTime minus lap 1
		   // and this result would stay at zero.
		   aktualiskoridolap3 = currentTime - aktualiskoridolap2 - aktualiskoridolap1;
		   minutes3 = Mathf.Floor(aktualiskoridolap3 / 60);
		   seconds3 = Mathf.Floor(aktualiskoridolap3 % 60);
		   fraction3 = Mathf.Floor((aktualiskoridolap3 * 100) % 100);
		   idoscorelap3.guiText.text = String.Format("{0:00}:{1:00}:{2:00}", minutes3, seconds3, fraction3);
	}
	}
	
	void FixedUpdate()
	{
		// Add the elapsed time to the timer
		currentTime += Time.deltaTime;
	}
}
