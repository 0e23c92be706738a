/*
 * Scrolls the material's main texture sideways by number every lassit+1 frames, with lassit drawn
 * at start from 10 to 14, so the speed follows the frame rate.
 */
using UnityEngine;

public class firetexturex : MonoBehaviour 
{
    public float number = 0.1f;
    public int later;
    public int lassit = 20;

		private Texture2D texture;
		// Use this for initialization
		public void Start () 
		{
        lassit = Random.Range(10, 15);
		texture = (Texture2D)renderer.material.mainTexture;
		}
		
		// Update is called once per frame
		public void Update () 
		{
        later++;
        if (later > lassit)
        {
            Vector2 offset = renderer.material.mainTextureOffset;
            offset.x = renderer.material.mainTextureOffset.x + number;
            renderer.material.mainTextureOffset = offset;
            later = 0;
        }
		}
}
