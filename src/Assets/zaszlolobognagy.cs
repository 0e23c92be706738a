/*
 * Ripples its mesh along Z with time-driven Perlin noise scaled by scale, recomputing the vertices
 * from the captured rest pose each frame. Unlike the smaller flag script it has no Y motion, no
 * random setup and no preference check.
 */
using UnityEngine;

[System.Serializable]
public class zaszlolobognagy : MonoBehaviour {
	
	public float scale=2.0f;
	public float speed=1.0f;
	public bool recalculateNormals = false;
	
	private Vector3[] baseVertices;
	private Perlin noise;

	public void Start () {
		noise = new Perlin();	
	}
		
	public void Update () {
			
			Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;					
			// The rest pose is captured once, so offsets never accumulate.
			if(baseVertices == null)
				baseVertices = mesh.vertices;				
			
			Vector3[] vertices = new Vector3[baseVertices.Length];								

			float s = Time.time * speed + 2.55640f;
			
			for (int i=0;i<vertices.Length;i++)
			{
				Vector3 vertex = baseVertices[i];

				// Each vertex's own position feeds the noise, so neighbouring vertices move
				// smoothly together.
				vertex.z += noise.Noise(vertex.x, vertex.y, s + vertex.z) * scale;
			
			vertices[i] = vertex;
			}
			
			mesh.vertices = vertices;			
		
			if(recalculateNormals)
				mesh.RecalculateNormals ();				
				
			// Bounds are recalculated so culling follows the moved vertices.
			mesh.RecalculateBounds ();
	}
}
