// The host's part: the scenes that Unity would load from its scene files, built as objects with the
// Inspector values their scripts need. Art is blank placeholders; skins are left empty.
using System;
using System.Linq;
using UnityEngine;

namespace Traki
{
    public static class Scenes
    {
        public static readonly string[] RaceNames = { "Farm Sprint", "Hay Valley", "Sunny Fields", "Rainy Meadow", "Cold Creek",
            "Snow Hill", "Desert Dunes", "Cactus Run", "Volcano Rim", "Lava Arena", "Storm Farm", "Corn Maze", "Pig Pen", "Sheep Hills", "Grand Final" };
        public static readonly string[] TractorNames = { "Zetor", "Fendt", "John Deere", "Massey", "Claas", "Deutz", "Steyr", "Lamborghini", "Belarus", "Kubota" };

        /// <summary>Registers the scenes that the start knows and builds the boot scene.</summary>
        public static void Start()
        {
            // Only the menu scene gets a builder under its name; the boot scene is built directly
            // here.
            Engine.Levels.AddRange(new[] { "firststart", "selectingscreen" });
            Engine.Builders["selectingscreen"] = Selectingscreen;
            Engine.Build(Firststart);
        }

        /// <summary>
        /// Tag and parent are set only when given, and the active state is set before the
        /// components are added; for example Make("nap", null, "nap", true, typeof(Light)) gives an
        /// active root object tagged nap with one Light.
        /// </summary>
        public static GameObject Make(string name, Transform parent = null, string tag = null, bool active = true, params Type[] components)
        {
            var go = new GameObject(name);
            if (tag != null) go.tag = tag;
            if (parent != null) go.transform.parent = parent;
            go.SetActive(active);
            foreach (var c in components) go.AddComponent(c);
            return go;
        }

        /// <summary>
        /// A blank Texture2D that carries only a name, which is what the screen printout shows for
        /// pictures and textured controls.
        /// </summary>
        public static Texture Art(string name) => new Texture2D { name = name };
        /// <summary>
        /// Numbered from 1: Art("help", 3) gives help1, help2 and help3.
        /// </summary>
        static Texture[] Art(string name, int count) => Enumerable.Range(1, count).Select(i => Art(name + i)).ToArray();
        static GameObject Text(string name, Transform parent) => Make(name, parent, null, true, typeof(GUIText));

        /// <summary>A tractor of the menu: its colours, and its control switched off until a race.</summary>
        static GameObject Tractor(int number)
        {
            // Tagged Player and given a Renderer and a disabled new_traki_control with five colour
            // and five wreck textures; for number 0 these are tractor0color1 to tractor0color5 and
            // tractor0wreck1 to tractor0wreck5.
            var t = Engine.Prefab("tractor" + number);
            t.tag = "Player";
            t.AddComponent<Renderer>();
            var control = t.AddComponent<new_traki_control>();
            control.textureoriginal = Art("tractor" + number + "color", 5);
            control.textureroncs = Art("tractor" + number + "wreck", 5);
            control.enabled = false;
            return t;
        }

        /// <summary>The boot scene: the first-run check, and the ad and analytics services that live on.</summary>
        public static void Firststart()
        {
            Make("firststart", null, null, true, typeof(firststart));
            Make("AD_Manager", null, null, true, typeof(AD_Manager));
            Make("TR_Manager", null, null, true, typeof(TR_Manager));
        }

        /// <summary>The menu scene: start screen, main menu, race select, tractor select, options and loading screen.</summary>
        public static void Selectingscreen()
        {
            // The camera carries the MainCamera tag and an AudioSource; the light, terrain and
            // starting point each carry a tag named like the object.
            var camera = Make("Camera", null, "MainCamera", true, typeof(Camera), typeof(AudioSource));
            Make("nap", null, "nap", true, typeof(Light));
            Make("Terrain", null, "Terrain", true, typeof(Terrain));
            Make("startingpoz", null, "startingpoz");
            Make("center", null, null, true, typeof(selectcamrotator));

            // Only the start menu and its child teszter are active when the scene is built; every
            // other screen below is made inactive and wired to the screens it leads to.
            var start = Make("startmenu", null, null, true, typeof(startmenu));
            Make("teszter", start.transform, null, true, typeof(teszter));
            var main = Make("mainmenu", null, null, false, typeof(mainmenu));
            var races = Make("levelselect", null, null, false, typeof(selectrace));
            var cars = Make("carselect", null, null, false, typeof(selectcar));
            var options = Make("options", null, null, false, typeof(options));
            var help = Make("unlockhelp", null, null, false, typeof(GUITexture), typeof(unlockhelper));
            var helpscreen = Make("helpscreen", null, null, false, typeof(GUITexture), typeof(helpscreen));
            var loading = Make("racelauncher", null, null, false, typeof(GUITexture), typeof(loadinglevel));

            var s = start.GetComponent<startmenu>();
            s.mainmenu = main;
            s.logo = Make("logo", null, null, true, typeof(GUITexture));
            s.logo.guiTexture.texture = Art("logo");

            var m = main.GetComponent<mainmenu>();
            m.options = options; m.startmenu = start; m.levelselect = races; m.carselect = cars;
            // quit is set to the start menu object, the same object that startmenu holds.
            m.racelauncher = loading; m.quit = start;
            // The banner is a child of the main menu, so it is inactive in the hierarchy until the
            // main menu is switched on.
            Make("banner", main.transform, null, true, typeof(GUITexture), typeof(Joystick), typeof(bannerbutton)).guiTexture.texture = Art("banner");

            var r = races.GetComponent<selectrace>();
            r.racename = RaceNames;
            // Every third race, indices 2, 5, 8, 11 and 14, is an Elimination; Sunny Fields at
            // index 2 is the first.
            r.racetype = RaceNames.Select((n, i) => i % 3 == 2 ? "Elimination" : "Lap Race").ToArray();
            // Distances cycle from 2 to 5 km: index 0 gives "2 km", index 3 gives "5 km", and
            // index 4 gives "2 km" again.
            r.distances = RaceNames.Select((n, i) => (2 + i % 4) + " km").ToArray();
            // Sixteen names: harvest at index 0 and race1 to race15 after it, so button i below
            // takes "race" + i, while RaceNames and the other race arrays hold 15 entries indexed
            // from 0.
            r.scenenames = new[] { "harvest" }.Concat(Enumerable.Range(1, 15).Select(i => "race" + i)).ToArray();
            r.selectcar = cars; r.mainmenu = main;
            r.bestracegui = Text("bestrace", races.transform);
            r.racenamegui = Text("racename", races.transform);
            r.distancegui = Text("distance", races.transform);
            r.racetypegui = Text("racetype", races.transform);
            // One highlight object is shared by all fifteen buttons.
            var highlight = Engine.Prefab("highlight");
            highlight.AddComponent<GUITexture>().texture = Art("highlight");
            for (int i = 1; i <= 15; i++)
            {
                // Buttons are named "1" to "15" and are children of the inactive race select.
                var button = Make(i.ToString(), races.transform, null, true, typeof(GUITexture), typeof(Joystick), typeof(levelseelctbuttons));
                button.guiTexture.texture = Art("race" + i);
                var b = button.GetComponent<levelseelctbuttons>();
                b.lakattextura = Art("lock"); b.levelselector = races; b.highlight = highlight;
                b.numberofthisrace = i; b.racename = r.scenenames[i];
                // Integer arithmetic: race 4 gets difficulty 8, ellenfelekszama 2 + 4 / 3 = 3 and
                // racetype 1; race 5 gets difficulty 10, ellenfelekszama 3 and racetype 2, so
                // racetype alternates 2, 1, 2 starting from race 1.
                b.difficulty = i * 2; b.ellenfelekszama = 2 + i / 3; b.racetype = 1 + i % 2;
            }

            var c = cars.GetComponent<selectcar>();
            // Ten tractors, tractor0 to tractor9, in the order of TractorNames, so vehicles[i] and
            // every vehicle array below share index i.
            c.vehicles = TractorNames.Select((n, i) => Tractor(i)).ToArray();
            c.vehiclenames = TractorNames;
            c.vehicledesc = TractorNames.Select(n => "The " + n + " tractor.").ToArray();
            // Speed rises by 3 from 30 to 57; acceleration is 4 + i / 2 in whole numbers, giving
            // 4, 4, 5, 5 up to 8; weight rises by 500 from 4000 to 8500.
            c.vehiclespeed = TractorNames.Select((n, i) => (30 + 3 * i).ToString()).ToArray();
            c.vehicleaccelerate = TractorNames.Select((n, i) => (4 + i / 2).ToString()).ToArray();
            c.vehicleweight = TractorNames.Select((n, i) => (4000 + 500 * i).ToString()).ToArray();
            c.vehiclesnamegui = Text("vehiclename", cars.transform);
            c.vehicledescgui = Text("vehicledesc", cars.transform);
            c.vehiclespeedgui = Text("vehiclespeed", cars.transform);
            c.vehicleaccelerategui = Text("vehicleaccelerate", cars.transform);
            c.vehicleweightgui = Text("vehicleweight", cars.transform);
            c.biglock = Make("biglock", cars.transform, null, true, typeof(GUITexture));
            c.biglocktexture = Art("biglock");
            c.selectlevel = races; c.racelauncher = loading; c.mainmenu = main; c.help = help;
            c.pimps = Make("pimps", cars.transform, null, true, typeof(pimpselect));

            var p = c.pimps.GetComponent<pimpselect>();
            // 34 names, Pimp 0 to Pimp 33, one for each pimp object made below.
            p.pimnames = Enumerable.Range(0, 34).Select(i => "Pimp " + i).ToArray();
            p.pimname = Text("pimpname", cars.transform);
            p.help = help; p.carselector = cars;
            var pimpek = Make("pimpek", null, null, true);
            // pimpcontrol goes on the active pimpek root and holds its 34 inactive children, pimp0
            // to pimp33, each with a pimpdestroy.
            pimpek.AddComponent<pimpcontrol>().pimpek = Enumerable.Range(0, 34).Select(i => Make("pimp" + i, pimpek.transform, null, false, typeof(pimpdestroy))).ToArray();

            var u = help.GetComponent<unlockhelper>();
            // Three pages, unlockhelp1 to unlockhelp3, each matched by one line of text.
            u.carselector = cars; u.lapok = Art("unlockhelp", 3);
            u.lapszoveg = new[] { "Collect the tractor in Harvest", "Win races to unlock", "Harvest now" };

            var o = options.GetComponent<options>();
            // pimpnameobject is the same object that the pimp selector shows its names in.
            o.mainmenu = main; o.helpscreen = helpscreen; o.carselector = cars; o.pimpnameobject = p.pimname;
            o.myMusic = new[] { new AudioClip { name = "music1" } };

            var h = helpscreen.GetComponent<helpscreen>();
            h.options = options; h.lapok = Art("help", 3);
            h.lapszoveg = new[] { "Drive", "Power-ups", "Career" };

            var l = loading.GetComponent<loadinglevel>();
            // Two loading pictures; the background child gets fifteen, background1 to
            // background15, and the hint child gets two hint lines.
            l.loadingtext = Art("loading", 2);
            Make("background", loading.transform, null, true, typeof(GUITexture), typeof(loadingbackground))
                .GetComponent<loadingbackground>().backgroundtextures = Art("background", 15);
            Make("hint", loading.transform, null, true, typeof(GUIText), typeof(loadingleveltexts))
                .GetComponent<loadingleveltexts>().szoveg = new[] { "Hint: pick up power-ups on the track.", "Hint: tilt to steer." };
        }
    }
}
