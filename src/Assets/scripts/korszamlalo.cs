/*
 * Shows the lap count on this object's GUIText as korokeleje + kor + korokvege and rewrites it
 * every frame, so with the default strings kor 2 displays "Laps:2/3".
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 414
using System;
using UnityEngine;
[System.Serializable]
public class korszamlalo : MonoBehaviour
{
	private GUIText textfield;
	public string korokeleje;
	public int kor;
	public string korokvege;
	public korszamlalo()
	{
		korokeleje = "Laps:";
		korokvege = "/3";
	}
	
	public virtual void Awake()
	{
		kor = 1;
		textfield = (GUIText) GetComponent(typeof(GUIText));
	}
	
	public virtual GUIText Update()
	{
		textfield.text = korokeleje + kor + korokvege;
		return textfield;
	}
	
	public virtual void Main()
	{
	}
	
}
