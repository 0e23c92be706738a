using UnityEngine;

[System.Serializable]
public class stoppertimer : MonoBehaviour
{
	private GUIText textfield;
	private int stopper;
	
	void Awake()
	{
	GameObject tempobj;
	tempobj = GameObject.Find("stopper") as GameObject;
	
	textfield = (GUIText)tempobj.GetComponent(typeof(GUIText));
	stopper = 0;
	UpdatestopperText();
	
	}
	
	void UpdatestopperText()
	{
		textfield.text = "" + stopper;
	}
}
