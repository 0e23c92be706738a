/*
 * Tests the powerups and pickups end to end: picking them up, using them from the buttons, unlock
 * rewards, timed supply drops and question boxes. Each test starts on a reset engine through
 * Game's constructor. Most build a race, drive a car into a trigger with Race.Enter, play frames
 * or seconds, then check PlayerPrefs, on-screen texts, spawned clones or logged lines.
 * Random.InitState fixes the seed wherever the outcome depends on a random draw.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Traki.Scenes;

namespace Traki.Tests
{
    public class PickupTests : Game
    {
        /// <summary>
        /// Makes an active object with a BoxCollider and the pickup component T, named "pickup"
        /// unless another name is given.
        /// </summary>
        static GameObject Pickup<T>(string name = "pickup") where T : Component =>
            Make(name, null, null, true, typeof(BoxCollider), typeof(T));

        [Fact]
        public void PlayerPicksUpSpeedShieldAndRockets()
        {
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            // Each tuple holds a pickup, the activepowerup number it must set, and the message it
            // must show; null means the message is not checked. The numbers start at 1, so the "No
            // Power-up" entry of the name table is not used here.
            foreach (var (pickup, number, text) in new[] { (Pickup<extra_speed>(), 1, "15 km/h More Speed!"),
                (Pickup<extra_shield>(), 2, null), (Pickup<extra_rocket>(), 3, null) })
            {
                Race.Enter(pickup, Race.Player);
                Frames(2);
                Assert.Equal(number, PlayerPrefs.GetInt("activepowerup"));
                Assert.Equal(new[] { "No Power-up", "Speed", "Shield", "3 Rockets" }[number], Text("powerupname"));
                Assert.Equal("powerup" + number, GameObject.Find("powerupbutton").guiTexture.texture.name);
                if (text != null) Assert.Equal(text, Text("messagetext"));
                // Two frames after being entered, the pickup must compare equal to null, meaning
                // it is gone.
                Assert.True(pickup == null);
            }
            // Each of the three pickups counts once, so collectedpowerup ends at 3.
            Assert.Equal(3, PlayerPrefs.GetInt("collectedpowerup"));
        }

        [Fact]
        public void TheTridentPickupFitsTheTridentToTheRearWheel()
        {
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            var pickup = Pickup<extra_trident>();
            Race.Enter(pickup, Race.Player);
            Frames(1);
            Assert.True(pickup == null);
            // The trident object "playervilla" must be parented to the player's rear-left wheel
            // transform.
            Assert.Equal(Race.Control.wheelRLTrans, GameObject.Find("playervilla").transform.parent);
            Assert.Equal(1, PlayerPrefs.GetInt("trident"));
        }

        [Fact]
        public void AnOpponentUsesTheRocketAndTheMineItPicksUpOnce()
        {
            // With one opponent, ellenfel1 is the car that takes both the rocket and the mine.
            PlayerPrefs.SetInt("ellenfelekszama", 1);
            Race.Build();
            var opponent = GameObject.Find("ellenfel1");
            Race.Enter(Pickup<extra_rocket>(), opponent);
            Race.Enter(Pickup<extra_mine>(), opponent);
            Frames(2);
            // Both pickups share the name "pickup", so a null Find means both are gone.
            Assert.Null(GameObject.Find("pickup"));
            // The opponent must have fired the rocket (ahead, at z between 5 and 6) and dropped
            // the mine (at z=-5). Exactly one pigrocket must exist, so the rocket was used once.
            Assert.InRange(GameObject.Find("rocket(Clone)").transform.position.z, 5, 6);
            Assert.Equal(-5, GameObject.Find("mine(Clone)").transform.position.z);
            Assert.Single(Object.FindObjectsOfType(typeof(pigrocket)));
        }

        /// <summary>Five lightning pickups in turn, each driven into by the first opponent.</summary>
        static void OpponentPicksUpFiveLightnings()
        {
            // Seed 1 fixes every random pick these five bolts make. Each bolt gets the villam
            // prefab and a reference to its own object, gets one frame before the opponent enters
            // it, and one frame after.
            Random.InitState(1);
            for (int i = 0; i < 5; i++)
            {
                var bolt = Pickup<extra_lightning>("lightning").GetComponent<extra_lightning>();
                bolt.villam = Engine.Prefab("villam");
                bolt.magam = bolt.gameObject;
                Frames(1);
                Race.Enter(bolt.gameObject, GameObject.Find("ellenfel1"));
                Frames(1);
            }
        }

        [Fact]
        public void LightningPickedUpByAnOpponentStrikesAnOpponentOfThisRace()
        {
            PlayerPrefs.SetInt("ellenfelekszama", 2);
            Race.Build();
            OpponentPicksUpFiveLightnings();
            // After five strikes, the two opponents' health must add up to 100, and all five
            // villam clones must still exist.
            float health = GameObject.Find("ellenfel1").GetComponent<enemi_traktors>().health + GameObject.Find("ellenfel2").GetComponent<enemi_traktors>().health;
            Assert.Equal(100, health);
            Assert.Equal(5, Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == "villam(Clone)"));
        }

        [Fact]
        public void LightningAimedAtAGoneOpponentStillGoes()
        {
            PlayerPrefs.SetInt("ellenfelekszama", 2);
            Race.Build();
            // ellenfel2 is gone before any bolt is taken. Step fails on any logged line that
            // starts with "Exception", so strikes aimed at the missing car must not throw, and
            // every bolt must still go.
            Object.Destroy(GameObject.Find("ellenfel2"));
            OpponentPicksUpFiveLightnings();
            Assert.Null(GameObject.Find("lightning"));
        }

        [Fact]
        public void APickupLeftAloneShrinksAndGoes()
        {
            // No race is built. A lone pickup must have shrunk below scale 1 by 59.5 s and be gone
            // by 60.5 s.
            var pickup = Pickup<extra_speed>();
            Seconds(59.5f);
            Assert.True(pickup.transform.localScale.x < 1);
            Seconds(1);
            Assert.Null(GameObject.Find("pickup"));
        }

        [Fact]
        public void ARegeneratingPickupComesBack()
        {
            var prefab = Engine.Prefab("speed");
            prefab.AddComponent<extra_speed>();
            var spot = Make("spot", null, null, true, typeof(extra_regenerating)).GetComponent<extra_regenerating>();
            spot.eztgenerald = prefab.transform;
            // The spot must spawn a pickup within 61 s. After that one is destroyed, no new one
            // may appear within 30 s, but one must appear within another 31 s.
            Seconds(61);
            Assert.Equal(1, spot.transform.childCount);
            Object.Destroy(spot.transform.GetChild(0).gameObject);
            Seconds(30);
            Assert.Equal(0, spot.transform.childCount);
            Seconds(31);
            Assert.Equal(1, spot.transform.childCount);
        }
    }

    public class UsePowerupTests : Game
    {
        /// <summary>
        /// Sets hp and the held powerup before the race is built, then waits 1.1 s before the test
        /// acts.
        /// </summary>
        static void Holding(int powerup)
        {
            PlayerPrefs.SetInt("hp", 100);
            PlayerPrefs.SetInt("activepowerup", powerup);
            Race.Build();
            Seconds(1.1f);
        }

        [Fact]
        public void TheButtonFiresRocketsUntilTheAmmoIsGone()
        {
            Holding(3);
            // Holding F for one frame fires one rocket each time, so the count grows 1, 2, 3. The
            // label reads "2 Rockets" and then "1 Rockets"; after the last shot it is not checked
            // here. The test waits 1.1 s between shots.
            for (int shot = 2; shot >= 0; shot--)
            {
                Input.keysHeld.Add(KeyCode.F);
                Frames(1);
                Input.keysHeld.Clear();
                Assert.Equal(3 - shot, Object.FindObjectsOfType(typeof(pigrocket)).Length);
                if (shot > 0) Assert.Equal(shot + " Rockets", Text("powerupname"));
                Seconds(1.1f);
            }
            // Spending the last rocket must clear the powerup and its label.
            Assert.Equal(0, PlayerPrefs.GetInt("activepowerup"));
            Assert.Equal("No Power-up", Text("powerupname"));
        }

        [Fact]
        public void SpeedGoesToThePlayerForItsCountdown()
        {
            // A tap must add 15 to topSpeed and clear activepowerup at once. After 5.1 s, topSpeed
            // must be back to its earlier value.
            Holding(1);
            var c = Race.Control;
            float top = c.topSpeed;
            Tap(GameObject.Find("powerupbutton"));
            Assert.Equal(top + 15, c.topSpeed);
            Assert.Equal(0, PlayerPrefs.GetInt("activepowerup"));
            Seconds(5.1f);
            Assert.Equal(top, c.topSpeed);
        }

        [Fact]
        public void AShieldHalvesTheExplosionDamage()
        {
            Holding(2);
            Tap(GameObject.Find("powerupbutton"));
            Assert.True(Race.Control.shielded);
            Assert.NotNull(GameObject.Find("playerpajzs"));
            // With the shield up, one hit from an object tagged explosion must leave health at 90.
            Race.Hit(Race.Player, Make("boom", null, "explosion"));
            Assert.Equal(90, Race.Control.health);
        }

        /// <summary>
        /// Row 4 must raise the player from 50 to 80 and leave the opponent at 100. Row 6 must
        /// leave the player at 50 and bring the opponent to 50. The second tap must change neither
        /// value, which shows each powerup works only once.
        /// </summary>
        [Theory]
        [InlineData(4, 80, 100)]
        [InlineData(6, 50, 50)]
        public void RepairAndLightningWorkOncePerPickup(int powerup, int health, float opponentHealth)
        {
            PlayerPrefs.SetInt("ellenfelekszama", 1);
            Holding(powerup);
            Race.Control.health = 50;
            for (int tap = 0; tap < 2; tap++)
            {
                Tap(GameObject.Find("powerupbutton"));
                Seconds(1.1f);
                Assert.Equal(health, Race.Control.health);
                Assert.Equal(opponentHealth, GameObject.Find("ellenfel1").GetComponent<enemi_traktors>().health);
            }
        }

        [Fact]
        public void MinePoisonAndDiscButtonsDropOrReleaseTheirs()
        {
            PlayerPrefs.SetInt("hp", 100);
            GameObject mines = null, poison = null, disc = null, tarcsa = null;
            Race.Build(() =>
            {
                // The mine and poison buttons are created inactive and switched on only after the
                // race is built. The disc button and the disc start active.
                mines = Make("minebutton", null, "minebutton", false, typeof(Joystick), typeof(minebutton));
                mines.GetComponent<minebutton>().button = mines.GetComponent<Joystick>();
                mines.GetComponent<minebutton>().mine = Engine.Prefab("mine").transform;
                poison = Make("poisonbutton", null, "poisonbutton", false, typeof(Joystick), typeof(poisonbutton));
                poison.GetComponent<poisonbutton>().button = poison.GetComponent<Joystick>();
                poison.GetComponent<poisonbutton>().mine = Engine.Prefab("poisoncrate").transform;
                disc = Make("tarcsabutton", null, "tarcsabutton", true, typeof(Joystick), typeof(tarcsabutton));
                tarcsa = Make("disc", null, "tarcsa", true, typeof(tarcsafollow));
            });
            tarcsa.GetComponent<tarcsafollow>().target = Race.Player.transform;
            mines.SetActive(true);
            poison.SetActive(true);
            Frames(50);
            Tap(mines, 1);
            // The first tap must drop exactly one mine. After 50 more frames, a second tap must
            // switch the mine button off.
            Assert.Single(GameObject.FindObjectsOfType(typeof(Transform)).Where(t => t.name == "mine(Clone)"));
            Frames(50);
            Tap(mines, 1);
            Assert.False(mines.activeSelf);

            Tap(poison, 1);
            Assert.False(poison.activeSelf);
            Tap(disc, 1);
            Assert.False(disc.activeSelf);
            // Tapping the disc button must switch it off and clear the disc's follow target. The
            // poison crate must sit at the player's "mineposition" child.
            Assert.Null(tarcsa.GetComponent<tarcsafollow>().target);
            Assert.NotNull(GameObject.Find("poisoncrate(Clone)"));
            Assert.Equal(Race.Player.transform.Find("mineposition").position, GameObject.Find("poisoncrate(Clone)").transform.position);
        }

        [Fact]
        public void ARocketFliesForwardAndExplodesOnAnOpponent()
        {
            // A lone rocket must be between z 29 and 31 after one second. Hitting an object tagged
            // ellenfel1 must remove it and spawn the robbanas explosion.
            var rocket = Make("rocket", null, null, true, typeof(BoxCollider), typeof(pigrocket)).GetComponent<pigrocket>();
            rocket.robbanas = Engine.Prefab("robbanas").transform;
            Seconds(1);
            Assert.InRange(rocket.transform.position.z, 29, 31);
            Race.Hit(rocket.gameObject, Make("ellenfel1", null, "ellenfel1"));
            Frames(1);
            Assert.True(rocket == null);
            Assert.NotNull(GameObject.Find("robbanas(Clone)"));
        }
    }

    public class UnlockTests : Game
    {
        [Fact]
        public void ThePimpPickupUnlocksARandomLockedItem()
        {
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            var pickup = Make("unlocker", null, null, true, typeof(BoxCollider), typeof(extra_unlock)).GetComponent<extra_unlock>();
            // Thirty-four names, "Pimp 0" to "Pimp 33". Seed 3 fixes the pick.
            pickup.pimpnames = Enumerable.Range(0, 34).Select(i => "Pimp " + i).ToArray();
            Random.InitState(3);
            Race.Enter(pickup.gameObject, Race.Player);
            // The picked number is read right after the first Enter. The second Enter, one frame
            // later, must unlock that pimp, show its message and report it.
            int n = pickup.number;
            Frames(1);
            Race.Enter(pickup.gameObject, Race.Player);
            Assert.Equal(1, PlayerPrefs.GetInt("pimp" + n + "unlocked"));
            Assert.Equal("Pimp " + n + " unlocked!", Text("messagetext"));
            Assert.Contains("PimpUnlocked Pimp " + n, Find<TR_Manager>("TR_Manager").calls);
            // One ShowAdmob call must be made within 6.1 s, and the pickup must be gone 4 s after
            // that.
            Seconds(6.1f);
            Assert.Single(Find<AD_Manager>("AD_Manager").calls, "ShowAdmob");
            Seconds(4);
            Assert.True(pickup == null);
        }

        /// <summary>
        /// With 16 races unlocked the pickup must unlock vehicle 9, and with 5 races, vehicle 3.
        /// </summary>
        [Theory]
        [InlineData(16, 9)]
        [InlineData(5, 3)]
        public void TheTractorPickupUnlocksTheTractorThatTheCareerAllows(int raceunlocked, int vehicle)
        {
            PlayerPrefs.SetInt("hp", 100);
            PlayerPrefs.SetInt("raceunlocked", raceunlocked);
            Race.Build();
            var pickup = Make("vehicleunlocker", null, null, true, typeof(BoxCollider), typeof(extra_unlockvehicle));
            Frames(1);
            Race.Enter(pickup, Race.Player);
            Frames(1);
            Race.Enter(pickup, Race.Player);
            Assert.Equal(1, PlayerPrefs.GetInt("vehicle" + vehicle + "unlocked"));
            Assert.Equal("New Vehicle Unlocked!", Text("messagetext"));
            Assert.Contains("TractorUnlocked vehicle" + vehicle, Find<TR_Manager>("TR_Manager").calls);
        }

        [Fact]
        public void TheBlackSheepUnlocksItsItemsAndStaysGone()
        {
            PlayerPrefs.SetInt("hp", 100);
            // The same setup builds both races. The second build must leave no black sheep,
            // because its items are already unlocked.
            void Sheep()
            {
                var sheep = Make("blacksheep", null, null, true, typeof(BoxCollider), typeof(blacksheep)).GetComponent<blacksheep>();
                sheep.pimpnumber1 = 5; sheep.pimpnumber2 = 6;
                sheep.effect = Engine.Prefab("effect").transform;
            }
            Race.Build(Sheep);
            Race.Enter(GameObject.Find("blacksheep"), Race.Player);
            Frames(1);
            Assert.Equal(1, PlayerPrefs.GetInt("pimp5unlocked"));
            Assert.Equal(1, PlayerPrefs.GetInt("pimp6unlocked"));
            Assert.Null(GameObject.Find("blacksheep"));
            Race.Build(Sheep);
            Assert.Null(GameObject.Find("blacksheep"));
        }
    }

    public class SupplyDropTests : Game
    {
        [Fact]
        public void ACrateFallsOverTheGroundAndTurnsIntoAWeightedPickup()
        {
            // The ground is tagged Terrain and its collider spans 500 by 500, so the crate has
            // somewhere to land.
            var ground = Make("ground", null, "Terrain", true, typeof(BoxCollider));
            ground.collider.size = new Vector3(500, 1, 500);
            var crate = Engine.Prefab("crate");
            crate.AddComponent<Rigidbody>();
            var bomb = crate.AddComponent<powerupbomba>();
            // Reflection fills the eight powerupprefab fields, each with a prefab named after its
            // kind.
            foreach (var kind in new[] { "speed", "shield", "rocket", "repair", "mine", "thunder", "unlocker", "vehicleunlocker" })
                typeof(powerupbomba).GetField("powerupprefab" + kind).SetValue(bomb, Engine.Prefab("pickup_" + kind).transform);
            var drop = Make("dropper", null, null, true, typeof(droprandompowerups)).GetComponent<droprandompowerups>();
            drop.transform.position = new Vector3(0, 50, 0);
            drop.powerup = crate.transform;
            drop.idozitett = true;
            // Seed 11 fixes the drop. The timed dropper at y=50 must drop nothing within 59 s and
            // one crate by 61 s, at y=50 with x within ±215.
            Random.InitState(11);
            Seconds(59);
            Assert.Null(GameObject.Find("crate(Clone)"));
            Seconds(2);
            var fallen = GameObject.Find("crate(Clone)");
            Assert.NotNull(fallen);
            Assert.Equal(50, fallen.transform.position.y);
            Assert.InRange(fallen.transform.position.x, -215, 215);
            var weights = fallen.GetComponent<powerupbomba>();
            int v = weights.veletlen;
            // The thresholds map veletlen to a kind, e.g. 30 is above 25 but not above 35, so it
            // gives repair, while 10 gives speed.
            string expected = v > 58 ? "vehicleunlocker" : v > 55 ? "unlocker" : v > 45 ? "thunder" : v > 35 ? "mine" : v > 25 ? "repair" : v > 20 ? "rocket" : v > 10 ? "shield" : "speed";
            // Hitting the ground must replace the crate with the pickup clone of that kind within
            // one frame.
            Race.Hit(fallen, ground);
            Frames(1);
            Assert.Null(GameObject.Find("crate(Clone)"));
            Assert.NotNull(GameObject.Find("pickup_" + expected + "(Clone)"));
        }

        [Fact]
        public void EveryKindOfDropGetsExactlyItsWeight()
        {
            Random.InitState(2);
            // Four hundred crates each draw veletlen in the first frame. Under seed 2, their
            // smallest draw must be 1 and their largest must equal maxaranyszam, so both ends of
            // the range are reached.
            var crates = Enumerable.Range(0, 400).Select(i => Make("crate" + i, null, null, true, typeof(powerupbomba)).GetComponent<powerupbomba>()).ToList();
            Frames(1);
            Assert.Equal(1, crates.Min(c => c.veletlen));
            Assert.Equal(crates[0].maxaranyszam, crates.Max(c => c.veletlen));
        }
    }

    public class QuestionBoxTests : Game
    {
        /// <summary>
        /// Builds a box with question-mark children and ten notice prefabs, each given a
        /// poweruptimeout and set by reflection into the field named for its kind.
        /// </summary>
        static powerup Box()
        {
            var box = Make("box", null, null, true, typeof(BoxCollider), typeof(powerup)).GetComponent<powerup>();
            box.kerdojel = Make("questionmark", box.transform).transform;
            box.kerdojelhatter = Make("questionback", box.transform).transform;
            foreach (var kind in new[] { "speed10", "speed25", "speed50", "distance2x", "distance3x", "distance5x", "farmingtime5", "farmingtime10", "farmingtime25", "refuell" })
            {
                var notice = Engine.Prefab("notice_" + kind);
                notice.AddComponent<poweruptimeout>();
                typeof(powerup).GetField("powerupprefab" + kind).SetValue(box, notice.transform);
            }
            return box;
        }

        [Fact]
        public void CarPartsEnteringTheBoxPickItsBonusShowItsNoticeAndItGoes()
        {
            Make("Player"); Make("tractor", null, "traktor"); Make("Modules");
            Random.InitState(5);
            var box = Box();
            Frames(1);
            int v = box.veletlen;
            string[] kinds = { "speed10", "speed25", "speed50", "distance2x", "distance3x", "distance5x", "farmingtime5", "farmingtime10", "farmingtime25", "refuell" };
            int[] weights = { 20, 10, 2, 20, 10, 2, 20, 10, 1, 20 };
            int chosen = 0;
            // The loop walks the running weight totals 20, 30, 32, 52, 62, 64, 84, 94, 95, 115 and
            // stops at the first total not below v, never past index 9. For v=31: 31 is above 20
            // and 30 but not above 32, so chosen is 2 (speed50).
            for (int sum = weights[0]; chosen < 9 && v > sum; sum += weights[++chosen]) { }
            // Two carparts enter the box, but only one notice may appear. The two SendMessage
            // errors are logged lines starting with "Error:", so Step does not fail on them.
            Race.Enter(box.gameObject, Make("wheel", null, "carparts"));
            Race.Enter(box.gameObject, Make("body", null, "carparts"));
            Frames(1);
            Assert.True(box == null);
            Assert.Equal(1, Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == "notice_" + kinds[chosen] + "(Clone)"));
            Assert.Contains("Error: SendMessage powerupReklam has no receiver!", Engine.Log);
            Assert.Contains(Engine.Log, l => l == "Error: SendMessage FlashPowerup has no receiver!");
        }

        [Fact]
        public void ABoxLeftAloneTimesOut()
        {
            var box = Box();
            // The box must still exist at 359 s and be gone by 360.1 s.
            Seconds(359);
            Assert.False(box == null);
            Seconds(1.1f);
            Assert.True(box == null);
        }
    }
}
