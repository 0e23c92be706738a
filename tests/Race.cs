// A race built from objects as the game's race scenes have them: the HUD and its touch pads, the camera,
// the start point, the chosen tractor spawned by instanciate_player, and helpers for what physics would do.
using System;
using System.Linq;
using UnityEngine;
using static Traki.Scenes;

namespace Traki.Tests
{
    public static class Race
    {
        /// <summary>Builds the race scene and runs the first frame, which spawns the player.</summary>
        public static void Build(Action more = null)
        {
            Engine.Build(() =>
            {
                var cam = Make("Main Camera", null, "MainCamera", true, typeof(Camera), typeof(SmoothFollow));
                foreach (var pad in new[] { "gazbutton", "fekbutton", "iranybutton", "cambutton", "replacebutton" })
                    Make(pad, null, pad, true, typeof(Joystick), typeof(GUITexture));
                var health = Make("health", null, "health", true, typeof(GUIText), typeof(healthgui));
                health.GetComponent<healthgui>().background = Make("healthbackground", null, null, true, typeof(GUITexture)).guiTexture;
                Make("menjvissza", null, "menjvissza", true, typeof(GUIText));
                Make("kmphgui", null, "kmphgui", true, typeof(GUIText));
                Make("startingpoz", null, "startingpoz").transform.position = new Vector3(0, 0, 0);
                Make("spawner", null, null, true, typeof(instanciate_player)).GetComponent<instanciate_player>().vehicles =
                    Enumerable.Range(0, 3).Select(Tractor).ToArray();
                more?.Invoke();
            });
            Game.Step(1);
        }

        /// <summary>A tractor prefab as the race scenes hold them.</summary>
        public static GameObject Tractor(int number)
        {
            var t = Engine.Prefab("tractor" + number);
            t.tag = "Player";
            t.AddComponent<MeshRenderer>(); t.AddComponent<AudioSource>(); t.AddComponent<Rigidbody>(); t.AddComponent<BoxCollider>();
            var c = t.AddComponent<new_traki_control>();
            c.textureoriginal = Enumerable.Range(0, 5).Select(i => Art("tractor" + number + "color" + i)).ToArray();
            c.textureroncs = Enumerable.Range(0, 5).Select(i => Art("tractor" + number + "wreck" + i)).ToArray();
            c.Motorvoice = Make("motor", t.transform, null, true, typeof(AudioSource));
            c.mySfx = new[] { new AudioClip { name = "crash" } };
            Transform Wheel(string name, float x, float z, out WheelCollider collider)
            {
                collider = Make(name + "collider", t.transform, null, true, typeof(WheelCollider)).GetComponent<WheelCollider>();
                collider.transform.localPosition = new Vector3(x, 0.5f, z);
                return Make(name, t.transform, null, true, typeof(MeshFilter)).transform;
            }
            c.wheelFLTrans = Wheel("FL", -1, 1, out c.wheelFL);
            c.wheelFRTrans = Wheel("FR", 1, 1, out c.wheelFR);
            c.wheelRLTrans = Wheel("RL", -1, -1, out c.wheelRL);
            c.wheelRRTrans = Wheel("RR", 1, -1, out c.wheelRR);
            foreach (var part in new[] { "crashingparticles", "firedead", "kaputtkerek", "centerforcam", "pajzs", "turbo", "trident", "electricity" })
                typeof(new_traki_control).GetField(part).SetValue(c, Engine.Prefab(part).transform);
            return t;
        }

        public static GameObject Player => GameObject.Find("Player");

        /// <summary>What physics reports when one object moves into another's trigger: both hear it.</summary>
        public static void Enter(GameObject trigger, GameObject other, string message = "OnTriggerEnter")
        {
            trigger.SendMessage(message, other.collider ?? other.AddComponent<BoxCollider>(), SendMessageOptions.DontRequireReceiver);
            other.SendMessage(message, trigger.collider ?? trigger.AddComponent<BoxCollider>(), SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>What physics reports when two objects collide: each hears the other.</summary>
        public static void Hit(GameObject a, GameObject b)
        {
            a.SendMessage("OnCollisionEnter", new Collision(b), SendMessageOptions.DontRequireReceiver);
            b.SendMessage("OnCollisionEnter", new Collision(a), SendMessageOptions.DontRequireReceiver);
        }
    }
}
