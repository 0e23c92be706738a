/*
 * Ripples a mesh each frame by moving every vertex along z by Perlin noise of its x, y and a time
 * scrolled by speed, with scale as the amplitude.
 */
using UnityEngine;

public class rongy : MonoBehaviour {
	public float scale = 2f;
	public float speed = 1f;
	public bool recalculateNormals = false;
 
	private Vector3[] baseVertices;
	private Perlin noise;
 
	void Start(){
		noise = new Perlin();
	}
 
	void Update(){
		Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;
 
		// The first frame's vertices are kept as the base, so each frame recomputes offsets from
		// them instead of stacking them.
		if(baseVertices==null) baseVertices = mesh.vertices;
 
		Vector3[] vertices = new Vector3[baseVertices.Length];
		float time = Time.time * speed;
		
		for (int i=0;i<vertices.Length;i++){
			Vector3 vertex = baseVertices[i];
			vertex.z += noise.Noise(vertex.x, vertex.y, time + vertex.z) * scale;
			vertices[i] = vertex;
		}
		
		mesh.vertices = vertices;
		if (recalculateNormals) mesh.RecalculateNormals();
		// Bounds are rebuilt because the vertices moved.
		mesh.RecalculateBounds();
	}
}
