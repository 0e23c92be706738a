/*
 * Makes one level-select button. In Awake, a race numbered above the saved raceunlocked value gets
 * the locked texture and loses its Joystick and this component. The button whose number equals
 * raceunlocked becomes the current selection. Selecting writes the race data to PlayerPrefs and to
 * the selectrace component on levelselector, and puts a new object named highlight at this
 * button's position and size. Update selects the button on a tap, or when selectthis is set by
 * other code.
 */
using System;
using UnityEngine;

[Serializable]
public class levelseelctbuttons : MonoBehaviour
{
	public Texture lakattextura;
	public GameObject levelselector;
	private Joystick gomb;
	public GameObject highlight;
	public int numberofthisrace;
	public string racename;
	public int difficulty;
	public int ellenfelekszama;
	public int racetype;
	public bool selectthis;
	public float timer;

	public virtual void Awake()
	{
		this.gomb = (Joystick)gameObject.GetComponent(typeof(Joystick));
		// A missing raceunlocked key reads as 0, so every button numbered above 0 counts as
		// locked.
		if (PlayerPrefs.GetInt("raceunlocked") < this.numberofthisrace)
		{
			gameObject.guiTexture.texture = this.lakattextura;
			Destroy((Joystick)gameObject.GetComponent(typeof(Joystick)));
			Destroy(this);
		}
		if (PlayerPrefs.GetInt("raceunlocked") == this.numberofthisrace)
		{
			((selectrace)levelselector.GetComponent(typeof(selectrace))).selectedrace = this.numberofthisrace;
			PlayerPrefs.SetInt("raceselected", this.numberofthisrace);
			PlayerPrefs.SetString("racename", this.racename);
			PlayerPrefs.SetInt("difficulty", this.difficulty);
			PlayerPrefs.SetInt("ellenfelekszama", this.ellenfelekszama);
			PlayerPrefs.SetInt("racetype", this.racetype);
			// Find returns an active object named highlight; destroying it before making the new
			// one keeps a single highlight on screen.
			if (GameObject.Find("highlight"))
			{
				Destroy(GameObject.Find("highlight"));
			}
			GameObject highlightobject = (GameObject)UnityEngine.Object.Instantiate(this.highlight, transform.position, transform.rotation);
			highlightobject.name = "highlight";
			highlightobject.guiTexture.pixelInset = guiTexture.pixelInset;
			Vector3 position = highlightobject.transform.position;
			// GUITextures are drawn in order of their z position, so a z of 10 sets where the
			// highlight falls among the other GUI layers.
			position.z = 10;
			highlightobject.transform.position = position;
		}
	}

	public virtual void Update()
	{
		timer += Time.deltaTime;
		// The timer allows at most one tap selection every half second, and a tap on the race that
		// is already selected does nothing.
		if ((gomb.tapCount > 0) && (timer > 0.5f) && (PlayerPrefs.GetInt("raceselected") != numberofthisrace))
		{
			((selectrace)levelselector.GetComponent(typeof(selectrace))).selectedrace = numberofthisrace;
			PlayerPrefs.SetInt("raceselected", numberofthisrace);
			PlayerPrefs.SetString("racename", racename);
			PlayerPrefs.SetInt("difficulty", difficulty);
			PlayerPrefs.SetInt("ellenfelekszama", ellenfelekszama);
			PlayerPrefs.SetInt("racetype", racetype);
			if (GameObject.Find("highlight"))
			{
				Destroy(GameObject.Find("highlight"));
			}
			GameObject highlightobject = (GameObject)UnityEngine.Object.Instantiate(highlight, transform.position, transform.rotation);
			highlightobject.name = "highlight";
			highlightobject.guiTexture.pixelInset = guiTexture.pixelInset;
			Vector3 position = highlightobject.transform.position;
			position.z = 10;
			highlightobject.transform.position = position;
			timer = 0;
		}
		if (this.selectthis)
		{
			((selectrace)levelselector.GetComponent(typeof(selectrace))).selectedrace = numberofthisrace;
			PlayerPrefs.SetInt("raceselected", numberofthisrace);
			PlayerPrefs.SetString("racename", racename);
			PlayerPrefs.SetInt("difficulty", difficulty);
			PlayerPrefs.SetInt("ellenfelekszama", ellenfelekszama);
			PlayerPrefs.SetInt("racetype", racetype);
			// Unlike the tap path, this path keeps any existing highlight and only makes a new one
			// when none is found.
			if (!GameObject.Find("highlight"))
			{
				GameObject highlightobject = (GameObject)UnityEngine.Object.Instantiate(highlight, transform.position, transform.rotation);
				highlightobject.name = "highlight";
				highlightobject.guiTexture.pixelInset = guiTexture.pixelInset;
				Vector3 position = highlightobject.transform.position;
				position.z = 10;
				highlightobject.transform.position = position;
			}
			timer = 0;
		}
		// selectthis is cleared every frame, so other code must set it again for each selection.
		selectthis = false;
	}
}
