/*
 * Spawns a felho object at the crate on a collision, at most once per cooldown of more than 70
 * frames counted in Update. The cooldown's length in seconds therefore depends on the frame rate.
 */
using UnityEngine;

    public class poisoncrate : MonoBehaviour {
             public Transform felho;
             public bool johetafelho;
             public int felhofelold;

        public virtual void Update(){
            felhofelold++;
            if(felhofelold>70){johetafelho=true;}
        }
        
        public virtual void OnCollisionEnter(Collision other){
            if(johetafelho)
            {
            Instantiate(felho,transform.position,transform.rotation);
            johetafelho=false;
            felhofelold=0;
            }
            
            }
        public virtual void Main() {
        }
    }
