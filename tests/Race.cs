// A race built from objects as the game's race scenes have them: the HUD and its touch pads, the camera,
// the start point, the chosen tractor spawned by instanciate_player, the opponents, the finish line, the
// result, pause and loading screens; and what physics would report when things touch.
using System;
using System.Linq;
using UnityEngine;
using static Traki.Scenes;

namespace Traki.Tests
{
    /// <summary>
    /// Static helpers that assemble a race level through Engine.Builders, reach the spawned player,
    /// and deliver trigger and collision messages with SendMessage in place of a physics step.
    /// </summary>
    public static class Race
    {
        /// <summary>Loads the race level "race1" built as below (plus what the test adds) and spawns the player.</summary>
        public static void Build(Action more = null, string level = "race1")
        {
            // Replaces any builder already stored for this level name. Scene runs before the
            // test's additions, so those additions can find, change or destroy what Scene made, as
            // the rainy-race test does with finish.
            Engine.Builders[level] = () => { Scene(); more?.Invoke(); };
            Application.LoadLevel(level);
            // Two steps run before Build returns. Tests read Race.Player and assert that the
            // spawner is gone right after Build, so both must already hold by then.
            Game.Step(2);
        }

        /// <summary>
        /// Creates each race object by name, tag and component list, then wires component fields to
        /// one another. The names and tags used here are the ones the tests look up with
        /// GameObject.Find and FindWithTag.
        /// </summary>
        static void Scene()
        {
            // Makes AD_Manager and TR_Manager only when no AD_Manager is found, so a reload of the
            // level, as Restart does, adds no second pair while the first pair still exists.
            if (!GameObject.Find("AD_Manager")) { Make("AD_Manager", null, null, true, typeof(AD_Manager)); Make("TR_Manager", null, null, true, typeof(TR_Manager)); }
            // The MainCamera tag is how the drive and damage tests reach SmoothFollow to check its
            // distance and enabled state.
            Make("Main Camera", null, "MainCamera", true, typeof(Camera), typeof(SmoothFollow));
            // The spawn test expects the player at exactly (5, 0, 10), this start point's
            // position.
            Make("startingpoz", null, "startingpoz").transform.position = new Vector3(5, 0, 10);
            // Three tractors, numbers 0 to 2, are built by Tractor. The spawn test sets the
            // vehicle pref to 2 and expects the texture tractor2color0, so the pref picks from
            // this array.
            Make("spawner", null, null, true, typeof(instanciate_player)).GetComponent<instanciate_player>().vehicles =
                Enumerable.Range(0, 3).Select(Tractor).ToArray();

            // The three GUI roots are shared by the pause button, the in-game menu, the resume
            // helper and the result screen. Tests judge pause and finish by whether guitop can
            // still be found.
            var top = Make("guitop").transform;
            var bottom = Make("guibottom").transform;
            var controls = Make("controls").transform;
            // Each pad is tagged with its own name and carries a Joystick. The drive test sets
            // gazbutton's tapCount to press it.
            foreach (var pad in new[] { "gazbutton", "fekbutton", "iranybutton", "cambutton", "replacebutton" })
                Make(pad, controls, pad, true, typeof(Joystick), typeof(GUITexture));
            // The damage test reads this text, expecting "80%" after one explosion takes health
            // from 100 to 80.
            var health = Make("health", top, "health", true, typeof(GUIText), typeof(healthgui));
            health.GetComponent<healthgui>().background = Make("healthbackground", top, null, true, typeof(GUITexture)).guiTexture;
            Make("menjvissza", top, "menjvissza", true, typeof(GUIText));
            Make("kmphgui", bottom, "kmphgui", true, typeof(GUIText));
            Make("laps", top, "laps", true, typeof(GUIText), typeof(korszamlalo));
            // Korido on ido keeps the race clock and fills the three lap texts. The records test
            // expects lap1 to read "00:59:99" at a time of 59.976.
            var ido = Make("ido", top, "ido", true, typeof(GUIText), typeof(Korido));
            var clock = ido.GetComponent<Korido>();
            clock.idoscorelap1 = Make("lap1", top, null, true, typeof(GUIText));
            clock.idoscorelap2 = Make("lap2", top, null, true, typeof(GUIText));
            clock.idoscorelap3 = Make("lap3", top, null, true, typeof(GUIText));
            // These keys must match the ones savehighscore gets below, and the ones RecordTests
            // seed with PlayerPrefs.SetFloat.
            Make("lapRecord", top, null, true, typeof(GUIText), typeof(best_lap_time)).GetComponent<best_lap_time>().lapidok = "race1lap";
            Make("raceRecord", top, null, true, typeof(GUIText), typeof(best_race_time)).GetComponent<best_race_time>().raceidok = "race1highscore";

            var msg = Make("GUImessage", top, null, true, typeof(message)).GetComponent<message>();
            msg.szivarvany = Art("rainbow");
            msg.hatterobjekt = Make("messagebackground", top, null, true, typeof(GUITexture));
            msg.hatter = msg.hatterobjekt.guiTexture;
            msg.szoveg = Make("messagetext", top, null, true, typeof(GUIText)).guiText;
            // The names and textures are both indexed 0 to 6, with index 0 meaning no power-up.
            // This is why the debug test expects only values 1 to 6 to be given.
            var button = Make("powerupbutton", controls, null, true, typeof(GUITexture), typeof(Joystick), typeof(powerupbutton)).GetComponent<powerupbutton>();
            button.powerupnames = new[] { "No Power-up", "Speed", "Shield", "3 Rockets", "Repair", "3 Mines", "Lightning" };
            button.poweruptextures = Enumerable.Range(0, 7).Select(i => Art("powerup" + i)).ToArray();
            button.powerupname = Make("powerupname", controls, null, true, typeof(GUIText));
            button.villam = Engine.Prefab("villam").transform;
            button.mine = Engine.Prefab("mine").transform;
            // The rocket prefab gets a collider and an explosion prefab before it is stored. The
            // same rocket transform is later handed to every opponent.
            var rocket = Engine.Prefab("rocket");
            rocket.AddComponent<BoxCollider>();
            rocket.AddComponent<pigrocket>().robbanas = Engine.Prefab("robbanas").transform;
            button.rocket = rocket.transform;
            Make("powerupsfx", null, null, true, typeof(AudioSource));

            // The loading screen starts inactive. Tests that leave through it expect the next
            // level about 1.1 seconds after the click.
            var loading = Make("loadingscreen", null, null, false, typeof(GUITexture), typeof(loadinglevel));
            loading.GetComponent<loadinglevel>().loadingtext = new[] { Art("loading") };
            Make("background", loading.transform, null, true, typeof(GUITexture), typeof(loadingbackground))
                .GetComponent<loadingbackground>().backgroundtextures = Enumerable.Range(1, 15).Select(i => Art("background" + i)).ToArray();

            // Only the first three lines of this block matter here; the menu, the inactive resume
            // helper and the pause button are wired to the same GUI roots and to each other.
            var menu = Make("menu", null, null, true, typeof(ingamemenu));
            var resumehelper = Make("resumehelper", null, null, false, typeof(resume));
            var pause = Make("pausebutton", top, null, true, typeof(Joystick), typeof(menupausebutton)).GetComponent<menupausebutton>();
            pause.menu = menu; pause.controlobject = controls.gameObject; pause.guiobject = top.gameObject; pause.guibottomobject = bottom.gameObject;
            var m = menu.GetComponent<ingamemenu>();
            m.controlobject = controls.gameObject; m.guiobject = top.gameObject; m.guibottomobject = bottom.gameObject;
            m.loadingscreen = loading; m.pausebutton = pause.gameObject; m.resumehelper = resumehelper;
            var r = resumehelper.GetComponent<resume>();
            r.controlobject = controls.gameObject; r.guiobject = top.gameObject; r.guibottomobject = bottom.gameObject; r.pausebutton = menu;

            // savehighscore starts disabled. The lap test asserts that it is still disabled after
            // the second lap.
            var results = Make("eredmenyek", null, "eredmenyek", true, typeof(GUITexture), typeof(savehighscore), typeof(place));
            var records = results.GetComponent<savehighscore>();
            records.lapidok = "race1lap"; records.raceidok = "race1highscore"; records.enabled = false;
            var p = results.GetComponent<place>();
            // Textures place1 to place19 are stored at indices 0 to 18. A placenumber of 2 makes
            // the result screen show place2, as ResultTests check.
            p.places = Enumerable.Range(1, 19).Select(i => Art("place" + i)).ToArray();
            p.flag = Make("flag", null, null, false);
            p.outof = Make("outof", null, null, false, typeof(GUIText));
            p.nextthing = Make("nextthing", null, null, false);
            // Per-race tables for 15 races. Difficulty is i*2, giving 2, 4 … 30. ellenfelekszama
            // is 2 + i/3 with integer division, giving 2, 2, 3 … 7. racetype is 1 + i%2, so it
            // alternates 2, 1. After race 1 the Next test expects the second entries, race2 and
            // difficulty 4.
            p.raceslist = Enumerable.Range(1, 15).Select(i => "race" + i).ToArray();
            p.difficulty = Enumerable.Range(1, 15).Select(i => i * 2).ToArray();
            p.ellenfelekszama = Enumerable.Range(1, 15).Select(i => 2 + i / 3).ToArray();
            p.racetype = Enumerable.Range(1, 15).Select(i => 1 + i % 2).ToArray();
            p.guitop = top.gameObject; p.guibottom = bottom.gameObject; p.guicontrols = controls.gameObject; p.loadingscreen = loading;

            // The opponent count comes from the pref ellenfelekszama, so it must be set before
            // Build. An unset pref reads 0 and makes no opponents.
            for (int i = 1; i <= PlayerPrefs.GetInt("ellenfelekszama"); i++)
            {
                // Each opponent is named and tagged ellenfelN and has a BoxCollider, so Enter
                // passes that collider instead of adding one.
                var opponent = Make("ellenfel" + i, null, "ellenfel" + i, true, typeof(BoxCollider), typeof(enemi_traktors)).GetComponent<enemi_traktors>();
                opponent.rocket = button.rocket; opponent.mine = button.mine; opponent.poison = Engine.Prefab("poisoncrate").transform;
            }

            var line = Make("finish", null, null, true, typeof(BoxCollider), typeof(finish)).GetComponent<finish>();
            line.hova = Make("waypoint1").transform;
            line.ido = ido;
            line.idoscore = Make("idoscore", null, null, false, typeof(GUIText));
            line.finished = Make("finished", null, null, false, typeof(GUIText));
            line.centerforcam = Engine.Prefab("centerforcam").transform;
            // These are the keys the lap tests read to see whether a win unlocked the next track
            // and the prize vehicle.
            line.ujpalya = "level12available"; line.nyeremeny = "vehicle3unlocked";
        }

        /// <summary>A tractor prefab as the race scenes hold them.</summary>
        public static GameObject Tractor(int number)
        {
            // Builds one tractor prefab with its sounds, five colour and five wreck textures,
            // wheels and effect prefabs. All names are derived from number, such as tractor2color0
            // for number 2.
            var t = Engine.Prefab("tractor" + number);
            // Race.Player looks the object up by the name Player, not by this tag. The spawn test
            // counts the tag instead.
            t.tag = "Player";
            t.AddComponent<Renderer>(); t.AddComponent<AudioSource>(); t.AddComponent<Rigidbody>(); t.AddComponent<BoxCollider>();
            var c = t.AddComponent<new_traki_control>();
            c.textureoriginal = Enumerable.Range(0, 5).Select(i => Art("tractor" + number + "color" + i)).ToArray();
            c.textureroncs = Enumerable.Range(0, 5).Select(i => Art("tractor" + number + "wreck" + i)).ToArray();
            c.Motorvoice = Make("motor", t.transform, null, true, typeof(AudioSource));
            c.mySfx = new[] { new AudioClip { name = "crash" } };
            // The camera target sits 1 up and 3 ahead of the tractor, and the mine position sits 3
            // behind.
            Make("cameratarget", t.transform).transform.localPosition = new Vector3(0, 1, 3);
            Make("mineposition", t.transform, "mineposition").transform.localPosition = new Vector3(0, 0, -3);
            Make("playerturbo", t.transform, "playerturbo");
            c.pajzsomhelye = Make("shieldplace", t.transform).transform;
            // Makes a WheelCollider child at (x, 0.5, z), returned through collider, and a
            // separate mesh child, whose transform is returned.
            Transform Wheel(string name, float x, float z, out WheelCollider collider)
            {
                collider = Make(name + "collider", t.transform, null, true, typeof(WheelCollider)).GetComponent<WheelCollider>();
                collider.transform.localPosition = new Vector3(x, 0.5f, z);
                return Make(name, t.transform, null, true, typeof(MeshFilter)).transform;
            }
            // Front wheels sit at z = 1 and rear wheels at z = -1; left wheels sit at x = -1 and
            // right wheels at x = 1.
            c.wheelFLTrans = Wheel("FL", -1, 1, out c.wheelFL);
            c.wheelFRTrans = Wheel("FR", 1, 1, out c.wheelFR);
            c.wheelRLTrans = Wheel("RL", -1, -1, out c.wheelRL);
            c.wheelRRTrans = Wheel("RR", 1, -1, out c.wheelRR);
            // GetField(string) finds only public fields. A name that is not a public field of
            // new_traki_control makes GetField return null, and SetValue then throws.
            foreach (var part in new[] { "crashingparticles", "firedead", "kaputtkerek", "centerforcam", "pajzs", "turbo", "trident", "electricity" })
                typeof(new_traki_control).GetField(part).SetValue(c, Engine.Prefab(part).transform);
            return t;
        }

        /// <summary>
        /// Found by name each time it is read. Control throws if no object named Player exists.
        /// </summary>
        public static GameObject Player => GameObject.Find("Player");
        public static new_traki_control Control => Player.GetComponent<new_traki_control>();

        /// <summary>What physics reports when one object moves into another's trigger: both hear it.</summary>
        public static void Enter(GameObject trigger, GameObject other, string message = "OnTriggerEnter")
        {
            // The trigger hears the other object first, then the other object hears the trigger.
            // An object with no collider gets a new BoxCollider to pass along. DontRequireReceiver
            // keeps a missing handler from raising an error.
            trigger.SendMessage(message, other.collider ?? other.AddComponent<BoxCollider>(), SendMessageOptions.DontRequireReceiver);
            other.SendMessage(message, trigger.collider ?? trigger.AddComponent<BoxCollider>(), SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>What physics reports when two objects collide: each hears the other.</summary>
        public static void Hit(GameObject a, GameObject b)
        {
            // Each side receives a new Collision built from the other object, a then b.
            a.SendMessage("OnCollisionEnter", new Collision(b), SendMessageOptions.DontRequireReceiver);
            b.SendMessage("OnCollisionEnter", new Collision(a), SendMessageOptions.DontRequireReceiver);
        }
    }
}
