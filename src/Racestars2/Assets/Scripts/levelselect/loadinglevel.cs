/*
 * Shows a random loading texture and starts the small handheld activity indicator. After one
 * second it loads the scene named by the racename PlayerPrefs key.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class loadinglevel : MonoBehaviour
{
	public string szint;
	public Texture[] loadingtext;

	public virtual IEnumerator Start()
	{
		// With integer arguments, Random.Range excludes the upper bound, so the index stays inside
		// the array.
		guiTexture.texture = this.loadingtext[UnityEngine.Random.Range(0, this.loadingtext.Length)];
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(1f);
		this.szint = PlayerPrefs.GetString("racename");
		Application.LoadLevel(this.szint);
	}
}
