/*
 * Scrolls the main texture sideways by number once more than lassit seconds have passed, with
 * lassit drawn at start between 0.05 and 0.1, so steps follow time rather than frame rate.
 */
using UnityEngine;

public class firetexturex_gyors : MonoBehaviour 
{
    public float number = 0.25f;
    public float later;
    public float lassit = 20;

		private Texture2D texture;
		// Use this for initialization
		public void Start () 
		{
        lassit = Random.Range(0.05f, 0.1f);
		texture = (Texture2D)renderer.material.mainTexture;
		}
		
		// Update is called once per frame
		public void Update () 
		{
        later += Time.deltaTime;
        if (later > lassit)
        {
            Vector2 offset = renderer.material.mainTextureOffset;
            offset.x = renderer.material.mainTextureOffset.x + number;
            renderer.material.mainTextureOffset = offset;
            later = 0;
        }
		}
}
