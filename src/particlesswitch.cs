/*
 * Stops this object's particle system at start unless the stored particles preference is at least
 * 1.
 */
using UnityEngine;

[System.Serializable]
public class particlesswitch : MonoBehaviour {
	
	public ParticleSystem particle;
	
	public virtual void  Start (){
		
		
		
		particle = (GetComponent (typeof(ParticleSystem))as ParticleSystem);
		
		if (0.5f <= PlayerPrefs.GetInt("particles")) {
		} else {
			particle.Stop();
		}
	}
	
}
