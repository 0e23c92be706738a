/*
 * Every frame, tints the button image half-transparent yellow while the joystick reports a tap,
 * and faint grey otherwise.
 */
using UnityEngine;

    public class pressindicator2 : MonoBehaviour {
             public GUITexture gombkep;
             public Joystick gomb;

        public virtual void Update(){
        if(gomb.tapCount>0)
        {
        gombkep.color=new Color(1,1,0,0.5f);
        }else{
        gombkep.color=new Color(0.5f,0.5f,0.5f,0.25f);}
        }
        public virtual void Main() {
        }
    }
