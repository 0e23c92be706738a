/*
 * Scrolls the renderer's main texture along V by −1/8 per second, giving one full repeat every 8
 * seconds at any frame rate.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class lavafolyo : MonoBehaviour
{
	private Texture2D texture;
	
	public virtual void Start()
	{
		texture = (Texture2D) renderer.material.mainTexture;
	}
	
	public virtual void Update()
	{
		float y = renderer.material.mainTextureOffset.y - Time.deltaTime / 8;
		// Vector2 is a struct, so the offset has to be copied, edited and then assigned back.
		Vector2 tmp = renderer.material.mainTextureOffset;
		tmp.y = y;
		renderer.material.mainTextureOffset = tmp;
	}
	
	public virtual void Main()
	{
	}
	
}
