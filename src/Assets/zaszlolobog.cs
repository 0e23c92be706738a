/*
 * Makes a flag wave by offsetting each vertex of its mesh with Perlin noise every frame. Y is
 * displaced by scale_felle and Z by scale_oldalra, and both offsets are driven by time times
 * speed. The component removes itself when the waving preference is 0.
 */
using UnityEngine;

[System.Serializable]
public class zaszlolobog : MonoBehaviour {
	
	public float scale_felle=.5f;
	public float scale_oldalra=1.0f;
	public float speed=2.0f;
	public bool recalculateNormals = false;
	public bool alapbeallitas=true;
	
	private Vector3[] baseVertices;
	private Perlin noise;

	public void Start () {
		noise = new Perlin();	
		if(alapbeallitas){
			// When alapbeallitas is set, each flag gets its own amplitudes and speed so they don't
			// move in unison.
			scale_felle=Random.Range(.3f,.5f);
			scale_oldalra=Random.Range(.6f,1.0f);
			speed=Random.Range(1.5f,2.5f);
		}
		// Destroy(this) removes only this component, leaving the flag in its rest shape.
		if(PlayerPrefs.GetInt("waving")==0)Destroy(this);
	}
		
	public void Update () {
			
			Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;					
			// The rest pose is captured once, so noise is applied to the originals each frame
			// instead of piling up.
			if(baseVertices == null)
				baseVertices = mesh.vertices;				
			
			Vector3[] vertices = new Vector3[baseVertices.Length];								
			// The two time offsets differ so the Y and Z noise fields don't move together.
			float t = Time.time * speed + 1.21688f;
			float s = Time.time * speed + 2.55640f;
			
			for (int i=0;i<vertices.Length;i++)
			{
				Vector3 vertex = baseVertices[i];
				vertex.y += noise.Noise(vertex.x, t + vertex.y, vertex.z) * scale_felle;
				vertex.z += noise.Noise(vertex.x, vertex.y, s + vertex.z) * scale_oldalra;
			
			vertices[i] = vertex;
			}
			
			mesh.vertices = vertices;			
		
			if(recalculateNormals)
				mesh.RecalculateNormals ();				
				
			// Bounds are recalculated so culling follows the displaced vertices.
			mesh.RecalculateBounds ();
	}
}
