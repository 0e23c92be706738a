/*
 * During Awake, finds the GUIText on the object named stopper and shows the stopper count,
 * starting at 0.
 */
using UnityEngine;

[System.Serializable]
public class stoppertimer : MonoBehaviour
{
	private GUIText textfield;
	private int stopper;
	
	void Awake()
	{
	textfield = (GUIText)GameObject.Find("stopper").GetComponent(typeof(GUIText));
	stopper = 0;
	UpdatestopperText();
	
	}
	
	void UpdatestopperText()
	{
		textfield.text = "" + stopper;
	}
}
