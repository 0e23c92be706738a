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
		if (PlayerPrefs.GetInt("raceunlocked") < this.numberofthisrace)
		{
			gameObject.guiTexture.texture = this.lakattextura;
			Destroy((Joystick)gameObject.GetComponent(typeof(Joystick)));
			Destroy((UnityEngine.Object)this);
		}
		if (PlayerPrefs.GetInt("raceunlocked") == this.numberofthisrace)
		{
			((selectrace)levelselector.GetComponent(typeof(selectrace))).selectedrace = this.numberofthisrace;
			PlayerPrefs.SetInt("raceselected", this.numberofthisrace);
			PlayerPrefs.SetString("racename", this.racename);
			PlayerPrefs.SetInt("difficulty", this.difficulty);
			PlayerPrefs.SetInt("ellenfelekszama", this.ellenfelekszama);
			PlayerPrefs.SetInt("racetype", this.racetype);
			if (GameObject.Find("highlight"))
			{
				Destroy(GameObject.Find("highlight"));
			}
			GameObject gameObject;
			gameObject = (GameObject)UnityEngine.Object.Instantiate(this.highlight, base.transform.position, base.transform.rotation);
			gameObject.name = "highlight";
			gameObject.guiTexture.pixelInset = base.guiTexture.pixelInset;
			int num;
			num = 10;
			Vector3 position;
			position = gameObject.transform.position;
			float z;
			position.z = z = num;
			Vector3 vector3;
			gameObject.transform.position = vector3 = position;
		}
	}

	public virtual void Update()
	{
		timer += Time.deltaTime;
		if ((gomb.tapCount > 0) && (!(timer <= 0.5f)) && (PlayerPrefs.GetInt("raceselected") != numberofthisrace))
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
			GameObject gameObject;
			gameObject = (GameObject)UnityEngine.Object.Instantiate(highlight, base.transform.position, base.transform.rotation);
			gameObject.name = "highlight";
			gameObject.guiTexture.pixelInset = base.guiTexture.pixelInset;
			int num;
			num = 10;
			Vector3 position;
			position = gameObject.transform.position;
			float z;
			position.z = z = num;
			Vector3 vector3;
			gameObject.transform.position = vector3 = position;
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
			if (!GameObject.Find("highlight"))
			{
				GameObject gameObject2;
				gameObject2 = (GameObject)UnityEngine.Object.Instantiate(highlight, base.transform.position, base.transform.rotation);
				gameObject2.name = "highlight";
				gameObject2.guiTexture.pixelInset = base.guiTexture.pixelInset;
				int num2;
				num2 = 10;
				Vector3 position2;
				position2 = gameObject2.transform.position;
				float z;
				position2.z = z = num2;
				Vector3 vector2;
				gameObject2.transform.position = vector2 = position2;
			}
			timer = 0;
		}
		selectthis = false;
	}
}
