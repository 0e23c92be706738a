/*
 * Shows the background texture for the saved raceselected value, counting from 1, so race 1 uses
 * element 0.
 */
using System;
using UnityEngine;

[Serializable]
public class loadingbackground : MonoBehaviour
{
	public Texture[] backgroundtextures;

	public virtual void Awake()
	{
		guiTexture.texture = this.backgroundtextures[PlayerPrefs.GetInt("raceselected") - 1];
	}
}
