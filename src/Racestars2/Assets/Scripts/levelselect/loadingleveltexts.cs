/*
 * At start, sets the GUIText to one random string from szoveg, then removes this component.
 */
using System;
using UnityEngine;

[Serializable]
public class loadingleveltexts : MonoBehaviour
{
	public string[] szoveg;

	public virtual void Start()
	{
		guiText.text = this.szoveg[UnityEngine.Random.Range(0, szoveg.Length)];
		Destroy(this);
	}
}
