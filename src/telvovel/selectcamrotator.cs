/*
 * Spins this object about its own Y axis at rotateSpeed degrees per second. Each frame it puts the
 * object named "Camera" back at the local position it had in Awake, and Start picks a GUI skin by
 * screen width.
 */
using UnityEngine;

[System.Serializable]
public class selectcamrotator : MonoBehaviour
{
    public  float     rotateSpeed = 33;
    public  Transform thisTransform;   // 回転させる対象

    Vector3 campoztemp;
    GameObject kamera;


    public GUISkin TrakiSkin480;
    public GUISkin TrakiSkin800;
    public GUISkin TrakiSkin1024;
    public GUISkin TrakiSkin1280;
    public GUISkin TrakiSkin1920;
    public GUISkin TrakiSkin2560;
    public GUISkin TrakiSkin;


    public virtual void Start() {
            TrakiSkin = TrakiSkin480;
            // Each later test overrides the earlier ones, so a 1000-pixel-wide screen ends on
            // TrakiSkin1024.
            if (Screen.width>610) TrakiSkin = TrakiSkin800;
            if (Screen.width>910) TrakiSkin = TrakiSkin1024;
            if (Screen.width>1100) TrakiSkin = TrakiSkin1280;
            if (Screen.width>1500) TrakiSkin = TrakiSkin1920;
            if (Screen.width>2300) TrakiSkin = TrakiSkin2560;
    }
    public virtual void Awake ()
    {
        thisTransform = transform;	// 自分自身のトランスフォームをセットしておく
        kamera = GameObject.Find("Camera");
        campoztemp = kamera.transform.localPosition;

    }

    public virtual void Update ()
    {
        //回転
        thisTransform.Rotate (0, rotateSpeed * Time.deltaTime, 0);

        kamera.transform.localPosition = campoztemp;
    }


    public virtual void Main() {}
}
