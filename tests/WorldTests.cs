/*
 * Builds small scenes by hand around a player object and checks how the world's components react.
 * The tests cover breakables, animals, hazards, traffic on waypoints, level-of-detail mesh swaps,
 * shadows, tyre tracks and ambient motion. World supplies the builders that the test classes
 * share: a player body with a set speed, a component placed on an object with a collider, an
 * animated child with its own audio, and a count of spawned clones. Components whose fields must
 * be wired up are built inactive, given their references and only then activated. Collisions and
 * trigger entries are delivered with Race.Hit and Race.Enter, and Random.InitState seeds make
 * random choices repeatable.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Traki.Scenes;

namespace Traki.Tests
{
    /// <summary>The world's pieces as a scene places them, around a player tractor.</summary>
    public abstract class World : Game
    {
        /// <summary>
        /// Tags the object Player and gives it a BoxCollider and a Rigidbody. Speed sets the
        /// velocity along x only, so speed 20 means (20, 0, 0). Tests that need the tag traktor
        /// retag the returned object.
        /// </summary>
        protected static GameObject Player(Vector3 at = default, float speed = 0)
        {
            var player = Make("Player", null, "Player", true, typeof(BoxCollider), typeof(Rigidbody));
            player.transform.position = at;
            player.rigidbody.velocity = new Vector3(speed, 0, 0);
            return player;
        }

        /// <summary>
        /// Every placed object gets a BoxCollider next to T, so hits and trigger entries have a
        /// collider to act on.
        /// </summary>
        protected static T Place<T>(string name, Vector3 at = default, string tag = null) where T : Component
        {
            var go = Make(name, null, tag, true, typeof(BoxCollider), typeof(T));
            go.transform.position = at;
            return go.GetComponent<T>();
        }

        protected static GameObject Animated(string name, Transform parent) => Make(name, parent, null, true, typeof(Animation), typeof(AudioSource));

        /// <summary>
        /// Instantiated copies carry Unity's "(Clone)" suffix, so counting transforms with that
        /// name counts how many copies of a prefab were spawned.
        /// </summary>
        protected static int Clones(string name) => Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == name + "(Clone)");
    }

    public class DestructibleTests : World
    {
        [Fact]
        public void AFastPlayerBreaksTheBoxTheFenceAndTheWall()
        {
            // At speed 20 all three breakables give way. The slow test below shows that speed 5
            // does not break the box.
            var player = Player(speed: 20);
            var box = Place<breakable_box>("box");
            box.breakedbox = Engine.Prefab("brokenbox").transform;
            var fence = Place<karam_4es_replace>("fence");
            fence.dinamikuskerites = Engine.Prefab("brokenfence").transform;
            var wall = Place<breakable_wall>("wall");
            // The wall's scale is checked on its broken copy, which is expected to keep (2, 3, 1).
            wall.transform.localScale = new Vector3(2, 3, 1);
            wall.breakedwall = Engine.Prefab("brokenwall").transform;
            Frames(1);

            Race.Hit(box.gameObject, player);
            Race.Enter(fence.gameObject, player);
            Race.Hit(wall.gameObject, player);
            Frames(1);
            // Unity's == reports a destroyed object as null, so this checks that all three
            // originals were removed.
            Assert.True(box == null && fence == null && wall == null);
            Assert.Equal(1, Clones("brokenbox"));
            Assert.Equal(1, Clones("brokenfence"));
            Assert.Equal(new Vector3(2, 3, 1), GameObject.Find("brokenwall(Clone)").transform.localScale);
        }

        [Fact]
        public void ASlowPlayerOnlyBumpsTheBox()
        {
            var player = Player(speed: 5);
            var box = Place<breakable_box>("box");
            box.breakedbox = Engine.Prefab("brokenbox").transform;
            Race.Hit(box.gameObject, player);
            Frames(1);
            Assert.False(box == null);
        }

        [Fact]
        public void DebrisGoesAfterItsTimeOrOnceItLiesFarAway()
        {
            var player = Player();
            // The shard only has a timed destructor. The plank, 5 units away, is expected to gain
            // a far-object destructor and a Rigidbody when hit.
            var shard = Place<TimedObjectDestructor>("shard");
            var plank = Place<fadestroyed>("plank", new Vector3(5, 0, 0));
            Frames(1);
            Race.Hit(plank.gameObject, player);
            Frames(1);
            var lying = GameObject.Find("plank");
            Assert.NotNull(lying.GetComponent<FarObjectDestructorTimed>());
            Assert.NotNull(lying.rigidbody);
            Assert.False(shard == null);
            // After 10 seconds the shard is gone, but the plank survives as long as the player
            // stays near.
            Seconds(10);
            Assert.True(shard == null);
            Assert.NotNull(GameObject.Find("plank"));
            // Moving the player to x 100 leaves the plank 95 units away. Two frames later it has
            // been destroyed.
            player.transform.position = new Vector3(100, 0, 0);
            Frames(2);
            Assert.Null(GameObject.Find("plank"));
        }
    }

    public class AnimalTests : World
    {
        [Fact]
        public void ASheepWithinReachWalksAwayFromThePlayer()
        {
            Player();
            // Built inactive so its animation child can be set before the component starts.
            var sheep = Make("sheep", null, null, false, typeof(birka)).GetComponent<birka>();
            sheep.transform.position = new Vector3(0, 0, 5);
            sheep.ah = Animated("sheepbody", sheep.transform);
            sheep.gameObject.SetActive(true);
            Frames(30);
            // The player stands at the origin, so moving from z 5 to past z 6 means walking away
            // from it.
            Assert.True(sheep.transform.position.z > 6);
            Assert.Equal("setal", sheep.ah.animation.playing);
        }

        [Fact]
        public void AChickenOrAPigHitByAVehicleTurnsIntoItsDeadPrefab()
        {
            var player = Player();
            var chicken = Make("chicken");
            var killer = Place<chickkiller>("chickentrigger");
            // The trigger sits under the chicken and is told which transform to replace with the
            // dead prefab.
            killer.transform.parent = chicken.transform;
            killer.csirke = chicken.transform;
            killer.halott2 = Engine.Prefab("deadchicken").transform;
            // The ground, tagged Terrain, lies under the pig at x 10.
            Make("ground", null, "Terrain", true, typeof(BoxCollider)).transform.position = new Vector3(10, -0.5f, 0);
            var pig = Place<malac>("pig", new Vector3(10, 0, 0));
            pig.gameObject.AddComponent<AudioSource>();
            pig.bloodless = false; pig.self = pig.gameObject;
            pig.blood = Engine.Prefab("blood").transform; pig.deadpig = Engine.Prefab("deadpig").transform;

            Race.Enter(killer.gameObject, player);
            Race.Hit(pig.gameObject, player);
            Frames(1);
            Assert.Null(GameObject.Find("chicken"));
            Assert.Equal(1, Clones("deadchicken"));
            Assert.Null(GameObject.Find("pig"));
            Assert.Equal(1, Clones("deadpig"));
        }

        [Fact]
        public void ACarriedRabbitIsSetDownOnTheGround()
        {
            var rabbit = Make("rabbit", null, null, false, typeof(nyuszi)).GetComponent<nyuszi>();
            rabbit.ai = Animated("rabbitbody", rabbit.transform);
            rabbit.gameObject.SetActive(true);
            // The carried flag is set by hand. Touching a Terrain-tagged object is expected to
            // clear it.
            rabbit.szalitmany = true;
            Race.Hit(rabbit.gameObject, Make("ground", null, "Terrain"));
            Assert.False(rabbit.szalitmany);
        }

        [Fact]
        public void AnIdleRabbitKeepsItsChosenAnimationAndSitsOnTheGround()
        {
            // The seed makes the rabbit's random animation choices repeatable. The player is 20
            // units away and tagged traktor.
            Random.InitState(1);
            Player(new Vector3(20, 0, 0)).tag = "traktor";
            var rabbit = Make("rabbit", null, null, false, typeof(nyuszi)).GetComponent<nyuszi>();
            rabbit.ai = Animated("rabbitbody", rabbit.transform);
            rabbit.gameObject.SetActive(true);
            int earFrames = 0;
            // Counts the frames in which the ear animation plays over 1500 frames. More than 50
            // shows a chosen animation is held rather than dropped at once.
            for (int i = 0; i < 1500; i++) { Frames(1); if (rabbit.ai.animation.IsPlaying("fulek")) earFrames++; }
            Assert.True(earFrames > 50, earFrames + " frames");

            // A unit BoxCollider centred at y -0.5 has its top at y 0. The hare, placed at 0.8, is
            // expected to sit at exactly 0 after two frames.
            Make("ground", null, "Terrain", true, typeof(BoxCollider)).transform.position = new Vector3(0, -0.5f, 0);
            var hare = Place<nyuszi2>("hare", new Vector3(0, 0.8f, 0));
            hare.skidcoll = hare.GetComponent<BoxCollider>();
            Frames(2);
            Assert.Equal(0, hare.transform.position.y, 3);
        }

        [Fact]
        public void AChickenLeftBehindStandsAgain()
        {
            // Sound effects are switched on so the chicken's audio path runs.
            PlayerPrefs.SetInt("sfx", 1);
            var player = Player(new Vector3(5, 0, 0));
            var chicken = Make("chicken", null, null, false, typeof(csirke2)).GetComponent<csirke2>();
            chicken.csirke = Animated("chickenbody", chicken.transform);
            chicken.nema = false;
            chicken.gameObject.SetActive(true);
            // With the player 5 units away the chicken runs. Once the player is moved to 40, the
            // chicken plays its standing animation again.
            Frames(2);
            Assert.True(chicken.csirke.animation.IsPlaying("fut"));
            player.transform.position = new Vector3(40, 0, 0);
            Frames(1);
            Assert.True(chicken.csirke.animation.IsPlaying("all"));
        }

        [Fact]
        public void GreysReachingTheUfoAreSeatedAndItLeavesWithAllThree()
        {
            // The player is kept 100 units away so only the greys interact with the ship.
            Player(new Vector3(0, 0, 100));
            var body = Animated("ufobody", null);
            var ship = Place<ufo>("ufo");
            ship.transform.parent = body.transform;
            ship.ak = body;
            ship.grey1pos = Make("seat1", ship.transform).transform;
            ship.grey2pos = Make("seat2", ship.transform).transform;
            ship.grey3pos = Make("seat3", ship.transform).transform;
            var greys = Enumerable.Range(1, 3).Select(i =>
            {
                // Each grey is tagged grey1 to grey3, so the ship can tell them apart and send
                // each to its own seat.
                var g = Make("grey" + i, null, "grey" + i, false, typeof(BoxCollider), typeof(Rigidbody), typeof(greys));
                g.GetComponent<greys>().grey = Animated("body" + i, g.transform);
                g.SetActive(true);
                return g;
            }).ToArray();
            Race.Enter(ship.gameObject, greys[0]);
            Frames(1);
            // A seated grey is parented to its seat, retagged carparts and loses its own
            // component. The ship does not leave until all three are aboard.
            Assert.Same(ship.grey1pos, greys[0].transform.parent);
            Assert.Equal("carparts", greys[0].tag);
            Assert.Null(greys[0].GetComponent<greys>());
            Assert.False(ship.elszall);
            Race.Enter(ship.gameObject, greys[1]);
            Race.Enter(ship.gameObject, greys[2]);
            Frames(1);
            Assert.Equal("elszall", ship.ak.animation.playing);
            // After the leaving animation has run for 3.4 seconds, both the body and the ship are
            // destroyed.
            Seconds(3.4f);
            Assert.Null(GameObject.Find("ufobody"));
            Assert.True(ship == null);
        }
    }

    public class HazardTests : World
    {
        [Fact]
        public void AnAvalancheTriggerSpawnsItsSnowWithItsChances()
        {
            var player = Player();
            var trigger = Place<lavinasnowinstantiatetrigger>("avalanche");
            trigger.lavina = Engine.Prefab("snow").transform;
            trigger.lavinaposition1 = Make("pos1").transform;
            trigger.lavinaposition2 = Make("pos2").transform;
            trigger.lavinaposition3 = Make("pos3").transform;
            // An entry only 10 frames in spawns nothing. Each later entry comes 71 frames after
            // the previous one.
            Frames(10);
            Race.Enter(trigger.gameObject, player);
            Assert.Equal(0, Clones("snow"));
            Random.InitState(2);
            int spawned = 0;
            for (int i = 0; i < 6; i++)
            {
                Frames(71);
                Race.Enter(trigger.gameObject, player);
                // The test mirrors the rule that a random value below 2 spawns all three snow
                // copies. It then checks the running total after every entry.
                if (trigger.veletlen < 2) spawned += 3;
                Assert.Equal(spawned, Clones("snow"));
            }
            // Six entries give between 0 and 18 copies. With seed 2 the range requires at least
            // one spawn and at most five.
            Assert.InRange(spawned, 3, 15);
        }

        [Fact]
        public void LavaBurnsTheTractorAndTheTornadoMovesAndGrows()
        {
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            // With hp 100 set, one touch of the lava tag drops the race's health to 0.
            Race.Enter(Make("lava", null, "lava"), Race.Player);
            Assert.Equal(0, Race.Control.health);

            var tornado = Make("tornado", null, null, true, typeof(tornadomozgato), typeof(tornadoszuletik));
            // Starting at half height, the tornado is expected after one second to be about 4
            // units along z and taller than 0.5.
            tornado.transform.localScale = new Vector3(1, 0.5f, 1);
            Seconds(1);
            Assert.InRange(tornado.transform.position.z, 3.9f, 4.1f);
            Assert.True(tornado.transform.localScale.y > 0.5f);
        }

        [Fact]
        public void OnlyThePlayerRunningIntoItWakesTheStorm()
        {
            Player();
            var storm = Place<wakeup_storm>("stormtrigger");
            storm.vihar = Make("storm", null, null, false);
            // A rock hitting the trigger leaves the storm inactive. Only the Player object wakes
            // it.
            Race.Hit(storm.gameObject, Make("rock"));
            Assert.False(storm.vihar.activeSelf);
            Race.Hit(storm.gameObject, GameObject.Find("Player"));
            Assert.True(storm.vihar.activeSelf);
        }
    }

    public class TrafficTests : World
    {
        static auto Car()
        {
            // Built inactive so its wheel and load parts can be attached before it starts. Each
            // field named in the list is filled by reflection with a child that has a MeshFilter.
            var car = Make("car", null, "auto", false, typeof(BoxCollider), typeof(Renderer), typeof(auto)).GetComponent<auto>();
            car.alaptest = car.gameObject;
            car.gameObject.AddComponent<MeshFilter>();
            foreach (var part in new[] { "alapbalhatsokerek", "alapjobbhatsokerek", "alapjobbelsokerek", "alapbalelsokerek", "cipel" })
                typeof(auto).GetField(part).SetValue(car, Make(part, car.transform, null, true, typeof(MeshFilter)));
            // The rear and front wheel transforms reuse the left-hand wheels.
            car.hatsokerek = car.alapbalhatsokerek.transform; car.elsosokerek = car.alapbalelsokerek.transform;
            car.gameObject.SetActive(true);
            return car;
        }

        [Fact]
        public void ACarEnteringARouteWaypointDrivesToTheNextOne()
        {
            Player(new Vector3(0, 0, 20)).tag = "traktor";
            var car = Car();
            var next = Make("waypoint2");
            next.transform.position = new Vector3(50, 0, 0);
            var route = Place<utvonal>("waypoint1");
            route.hova = next.transform;
            route.hova_visszafele = Make("waypoint0").transform;
            car.hova = route.transform;
            Frames(1);
            // Entering the route points the car at the next waypoint and records this waypoint as
            // the last one visited.
            Race.Enter(route.gameObject, car.gameObject);
            Assert.Same(next.transform, car.hova);
            Assert.Same(route.transform, car.ittvoltam);
            float before = Vector3.Distance(car.transform.position, next.transform.position);
            Seconds(10);
            // Over 10 seconds the car must close at least 20 units of its start distance to the
            // waypoint at x 50.
            Assert.True(Vector3.Distance(car.transform.position, next.transform.position) < before - 20);
        }

        [Fact]
        public void AForkAlwaysSendsTheCarOnWithAnyOffsetAndATractorGoneIsForgotten()
        {
            Random.InitState(5);
            var tractor = Player();
            tractor.tag = "traktor";
            var car = Car();
            car.hova = Make("waypoint").transform;
            var route = Place<utvonal>("fork");
            route.hova2 = Make("right").transform;
            // Awake is sent again after hova2 is set, because Place built the route with its
            // component before the second branch existed.
            route.gameObject.SendMessage("Awake");
            var offsets = new System.Collections.Generic.HashSet<float>();
            for (int i = 0; i < 100; i++)
            {
                // Cleared before every entry, so the check below can only pass if this entry set
                // it again.
                car.ittvoltam = null;
                Race.Enter(route.gameObject, car.gameObject);
                Assert.Same(route.transform, car.ittvoltam);
                offsets.Add(car.veletlen.x);
            }
            // With seed 5, 100 entries produce exactly the offsets -1, 0 and 1.
            Assert.Equal(new float[] { -1, 0, 1 }, offsets.OrderBy(x => x));

            var crate = Place<rigidbodylod>("crate");
            Make("box", null, null, true, typeof(tok), typeof(torol_tavolit), typeof(crate_breaked));
            Frames(1);
            // The tractor is destroyed and a new one appears at x 5. The car must then target the
            // new tractor instead of keeping the old one.
            Object.Destroy(tractor);
            Frames(2);
            Player(new Vector3(5, 0, 0)).tag = "traktor";
            Frames(2);
            Assert.Equal(new Vector3(5, 0, 0), car.targetedplayer.position);
        }
    }

    public class DetailTests : World
    {
        [Fact]
        public void AnLodObjectSwapsToItsFarMeshAndBack()
        {
            // The meshes swap by distance from the MainCamera-tagged object, with the house at the
            // origin.
            var cam = Make("Main Camera", null, "MainCamera");
            var house = Make("house", null, null, false, typeof(LOD1)).GetComponent<LOD1>();
            var near = new Mesh { name = "near" };
            house.alaptest = Make("body", house.transform, null, true, typeof(MeshFilter));
            house.alaptest.GetComponent<MeshFilter>().mesh = near;
            house.ures = new Mesh { name = "empty" };
            house.gameObject.SetActive(true);
            Frames(2);
            Assert.Same(near, house.alaptest.GetComponent<MeshFilter>().mesh);
            // At 100 units the body's mesh becomes the empty mesh. Back at 10 units, the same near
            // mesh instance returns.
            cam.transform.position = new Vector3(0, 0, 100);
            Frames(1);
            Assert.Same(house.ures, house.alaptest.GetComponent<MeshFilter>().mesh);
            cam.transform.position = new Vector3(0, 0, 10);
            Frames(1);
            Assert.Same(near, house.alaptest.GetComponent<MeshFilter>().mesh);
        }

        [Fact]
        public void ASecondFarObjectSwapsItsMeshToo()
        {
            var cam = Make("Main Camera", null, "MainCamera");
            var barn = Make("barn", null, null, false, typeof(LOD2)).GetComponent<LOD2>();
            var far2 = new Mesh { name = "far2" };
            barn.alaptest = Make("body", barn.transform);
            barn.tavolitest = Make("far", barn.transform, null, true, typeof(MeshFilter));
            barn.tavolitest2 = Make("far2", barn.transform, null, true, typeof(MeshFilter));
            barn.tavolitest2.GetComponent<MeshFilter>().mesh = far2;
            barn.ures = new Mesh { name = "empty" };
            barn.gameObject.SetActive(true);
            Frames(2);
            // At 100 units the second far object is emptied. At 40 units it gets its own mesh
            // back.
            cam.transform.position = new Vector3(0, 0, 100);
            Frames(1);
            Assert.Same(barn.ures, barn.tavolitest2.GetComponent<MeshFilter>().mesh);
            cam.transform.position = new Vector3(0, 0, 40);
            Frames(1);
            Assert.Same(far2, barn.tavolitest2.GetComponent<MeshFilter>().mesh);
        }

        [Fact]
        public void AStuckPartSitsStraightOnTheTractorAndAShadowNeedsNoStreetLights()
        {
            Make("tractor", null, "traktor");
            // When a traktor-tagged object exists, the part's local rotation is reset to identity.
            Assert.Equal(Quaternion.identity, Make("part", null, null, true, typeof(ragad)).transform.localRotation);

            PlayerPrefs.SetInt("trakishadows", 1);
            Make("Main Camera", null, "MainCamera");
            // With no street lights in the scene, the sun, tagged nap at height 500, is the light
            // chosen.
            Make("sun", null, "nap").transform.position = new Vector3(0, 500, 0);
            var rotater = Make("shadow", null, null, false, typeof(shadowrotater_62)).GetComponent<shadowrotater_62>();
            rotater.arnyek = Make("shadowimage", rotater.transform);
            rotater.projector = Make("projector", rotater.transform, null, true, typeof(Projector));
            rotater.gameObject.SetActive(true);
            Frames(2);
            Assert.Equal("sun", rotater.closestlight.name);
        }

        [Fact]
        public void TheShadowGoesWhenTheOptionIsOffAndPointsAtTheNearestLightWhenOn()
        {
            // With shadows off, the shadow object is destroyed within one frame.
            PlayerPrefs.SetInt("trakishadows", 0);
            var check = Make("tractor", null, null, true, typeof(trakishadowcheck)).GetComponent<trakishadowcheck>();
            check.arnyek = Make("shadow");
            Frames(1);
            Assert.Null(GameObject.Find("shadow"));

            PlayerPrefs.SetInt("trakishadows", 1);
            Make("Main Camera", null, "MainCamera");
            Make("sun", null, "nap").transform.position = new Vector3(0, 500, 0);
            // Lamps sit at x 40, 50 and so on up to 150. Lamp1 at (40, 5, 0) is about 40.31 from
            // the origin, far closer than the sun at 500.
            for (int i = 1; i <= 12; i++) Make("lamp" + i, null, "terepefeny" + i).transform.position = new Vector3(30 + i * 10, 5, 0);
            var rotater = Make("playershadow", null, null, false, typeof(shadowrotater_forplayer_62)).GetComponent<shadowrotater_forplayer_62>();
            rotater.arnyek = Make("shadow2", rotater.transform);
            rotater.projector = Make("projector", rotater.transform, null, true, typeof(Projector));
            rotater.gameObject.SetActive(true);
            Frames(2);
            Assert.Equal("lamp1", rotater.closestlight.name);
            // The shadow faces along the direction from the origin to lamp1.
            Assert.True(Vector3.Distance(rotater.transform.forward, new Vector3(40, 5, 0).normalized) < 0.01f);
            // 40.31 is the distance to lamp1, so the expected far clip plane is 30 minus a quarter
            // of it, about 19.92.
            Assert.Equal(30 - 40.31f / 4, rotater.projector.GetComponent<Projector>().farClipPlane, 1);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void AWheelOnTheGroundLeavesTyreTracksUnlessTheOptionIsOff(int tiretracks, bool marks)
        {
            // With the wheel 0.3 above a ground whose top is at y 0, half a second is enough to
            // leave marks when tracks are on, and none when they are off.
            PlayerPrefs.SetInt("tiretracks", tiretracks);
            Make("ground", null, "Terrain", true, typeof(BoxCollider)).transform.position = new Vector3(0, -0.5f, 0);
            var wheel = Place<tireskidmarks>("wheel", new Vector3(0, 0.3f, 0));
            wheel.skidcoll = wheel.GetComponent<BoxCollider>();
            wheel.skidmark = Engine.Prefab("skidmark").transform;
            Seconds(0.5f);
            Assert.Equal(marks, Clones("skidmark") > 0);
        }
    }

    public class AmbientTests : World
    {
        [Fact]
        public void TheBlinkingTextGoesOutAndComesBack()
        {
            var blink = Make("blink", null, null, true, typeof(GUIText), typeof(villogoszoveg)).GetComponent<villogoszoveg>();
            blink.szoveg = blink.guiText;
            int turns = 0;
            // Steps one frame at a time until six seconds of game time have passed, counting each
            // flip of fel. At least four flips means the text faded out and back at least twice.
            for (bool fel = blink.fel; Time.time < 6; Frames(1))
                if (blink.fel != fel) { turns++; fel = blink.fel; }
            Assert.True(turns >= 4, turns + " turns");
        }

        [Fact]
        public void TheRotorTurnsByTimeAndTheBloodGoesWhenFaded()
        {
            var rotor = Make("rotor", null, null, true, typeof(Rotaterotor1)).GetComponent<Rotaterotor1>();
            rotor.rotateSpeed = 50;
            var blood = Make("blood", null, null, true, typeof(Renderer), typeof(blood2));
            Frames(10);
            // Ten frames at speed 50 are expected to give 10 degrees of yaw, which holds when each
            // frame advances time by 0.02 seconds.
            Assert.Equal(10f, rotor.transform.localEulerAngles.y, 1);
            // By 13 seconds the blood has faded and been destroyed.
            Seconds(13);
            Assert.Null(GameObject.Find("blood"));
        }

        [Fact]
        public void TheLogoRisesThenFadesOut()
        {
            var logo = Make("logo", null, null, true, typeof(Renderer), typeof(logodisappear)).GetComponent<logodisappear>();
            logo.magam = logo.gameObject;
            // Between the first and second second, alpha must fall by more than 0.9. The object
            // rises at speed 1, ending near y 2.
            logo.speed = 1; logo.starttime = 0; logo.midtime = 1; logo.endtime = 10;
            Seconds(1);
            float alpha = logo.renderer.material.color.a;
            Seconds(1);
            Assert.True(logo.renderer.material.color.a < alpha - 0.9f);
            Assert.InRange(logo.transform.position.y, 1.9f, 2.1f);
        }

        [Fact]
        public void TheWindmillTurnsByItsSpeed()
        {
            var mill = Make("windmill", null, null, true, typeof(malom)).GetComponent<malom>();
            mill.rotateSpeed = 50;
            Frames(10);
            // Same timing as the rotor, but the windmill turns about x.
            Assert.Equal(10f, mill.transform.localEulerAngles.x, 1);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void AFlagWavesWithPerlinNoiseUnlessWavingIsOff(int waving, bool waves)
        {
            PlayerPrefs.SetInt("waving", waving);
            var flag = Make("flag", null, null, true, typeof(MeshFilter), typeof(zaszlolobog));
            // Two vertices are enough to see whether the mesh is being rewritten between frames.
            var mesh = flag.GetComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { new Vector3(0.3f, 0.2f, 0.1f), new Vector3(1.7f, 0.4f, 0.2f) } };
            Frames(2);
            var before = mesh.vertices;
            Frames(5);
            // With waving on, the vertices change and the component stays. With waving off, the
            // vertices stay put and the component removes itself.
            Assert.Equal(waves, !before.SequenceEqual(mesh.vertices));
            Assert.Equal(waves, flag.GetComponent<zaszlolobog>() != null);
        }
    }
}
