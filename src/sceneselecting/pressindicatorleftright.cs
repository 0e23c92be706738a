/*
 * Highlights the right or left button image in yellow while the joystick is tapped, picked by the
 * sign of its horizontal position. Both images turn grey when it is not tapped.
 */
using UnityEngine;

    public class pressindicatorleftright : MonoBehaviour {
             public GUITexture gombkepjobb;
             public GUITexture gombkepbal;
             public Joystick gomb;

        public virtual void Update(){
        if(gomb.tapCount>0)
        {
        // With a tap but x exactly 0, neither branch runs, so both images keep last frame's
        // colours.
        if(gomb.position.x>0)
        {
        gombkepjobb.color=new Color(1,1,0,0.5f);
        gombkepbal.color=new Color(0.5f,0.5f,0.5f,0.25f);
        }
        if(gomb.position.x<0)
        {
        gombkepjobb.color=new Color(0.5f,0.5f,0.5f,0.25f);
        gombkepbal.color=new Color(1,1,0,0.5f);
        }
        }else{
        gombkepjobb.color=new Color(0.5f,0.5f,0.5f,0.25f);
        gombkepbal.color=new Color(0.5f,0.5f,0.5f,0.25f);
        }
        }
        public virtual void Main() {
        }
    }
