/*
 * End-to-end race tests. Each test sets PlayerPrefs first, because Scene and the spawned
 * components read them while the level is built. It then calls Race.Build, advances the game clock
 * with Frames or Seconds, and checks component fields, PlayerPrefs and GUI text. Input is faked by
 * writing Input.axes, Input.keysHeld or a Joystick's tapCount. Contacts are faked through
 * Race.Enter and Race.Hit, and buttons are pressed by label with Click.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Traki.Scenes;

namespace Traki.Tests
{
    /// <summary>
    /// Checks that the vehicle pref picks the spawned tractor and where it is placed.
    /// </summary>
    public class SpawnTests : Game
    {
        [Fact]
        public void TheChosenTractorIsSpawnedAtTheStartAsPlayer()
        {
            PlayerPrefs.SetInt("vehicle", 2);
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            var player = Race.Player;
            Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
            Assert.Equal("tractor2color0", player.renderer.material.mainTexture.name);
            Assert.Equal(new Vector3(5, 0, 10), player.transform.position);
            // The spawner is expected to remove itself once the player exists.
            Assert.Null(GameObject.Find("spawner"));
        }
    }

    /// <summary>
    /// Driving, speed display, camera switching and respawn, using keys, pads and the two non-race
    /// cars.
    /// </summary>
    public class DriveTests : Game
    {
        [Fact]
        public void KeysAndPadsDriveSteerShowSpeedChangeCameraAndRespawn()
        {
            PlayerPrefs.SetInt("controlset", 0);
            Race.Build();
            var c = Race.Control;
            // Full throttle with steering to the left. Rear torque is expected at maxTorque, and
            // the front-left steer angle at minus lowSpeedSteerAngel.
            Input.axes["Vertical"] = 1; Input.axes["Horizontal"] = -1;
            Frames(2);
            Assert.Equal(c.maxTorque, c.wheelRR.motorTorque);
            Assert.Equal(-c.lowSpeedSteerAngel, c.wheelFL.steerAngle);
            // The axes are cleared so that the pad alone drives the next check.
            Input.axes.Clear();
            var gaz = GameObject.Find("gazbutton").GetComponent<Joystick>();
            gaz.tapCount = 1;
            Frames(10);
            // Only a range from 30 to 100 percent of maxTorque is checked after ten frames of the
            // pad held down.
            Assert.InRange(c.wheelRL.motorTorque, 0.3f * c.maxTorque, c.maxTorque);
            gaz.tapCount = 0;

            // At an rpm of 100 the display shows 18 mph. The car test's 400 rpm gives 72, the same
            // ratio.
            c.wheelRL.rpm = 100;
            Frames(2);
            Assert.Equal("18 mph", Text("kmphgui"));

            Frames(60);
            Input.keysHeld.Add(KeyCode.C);
            Frames(1);
            Input.keysHeld.Clear();
            var cam = GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollow>();
            Assert.Equal(8, cam.distance);
            Assert.Equal(3, PlayerPrefs.GetInt("cameramode"));

            // A checkpoint at (0, 0, 50) is expected to respawn the player at (0, 1, 52), 1 higher
            // and 2 further along z.
            var checkpoint = Make("checkpoint");
            checkpoint.transform.position = new Vector3(0, 0, 50);
            c.lastcheckpoint = checkpoint.transform;
            Input.keysHeld.Add(KeyCode.R);
            Frames(1);
            Assert.Equal(new Vector3(0, 1, 52), Race.Player.transform.position);
        }

        /// <summary>
        /// Tests that reverse speed is signed in currentSpeed but shown without the sign, and that
        /// the boost survives a trigger exit.
        /// </summary>
        [Fact]
        public void ReverseShowsANegativeSpeedAndLeavingATriggerKeepsTheBoost()
        {
            Race.Build();
            var c = Race.Control;
            c.wheelRL.rpm = -100;
            Frames(2);
            // An rpm of -100 gives -18, while the text still reads "18 mph".
            Assert.Equal(-18, c.currentSpeed);
            Assert.Equal("18 mph", Text("kmphgui"));

            c.powerupspeed = true;
            Frames(1);
            // The exit is sent with no argument and without first entering water. topSpeed is
            // expected to stay at the boosted 80.
            Race.Player.SendMessage("OnTriggerExit");
            Assert.Equal(80, c.topSpeed);
            // After entering an object tagged viz, the next exit is expected to restore topSpeed
            // from topSpeedtemp.
            Race.Enter(Make("water", null, "viz"), Race.Player);
            Race.Player.SendMessage("OnTriggerExit");
            Assert.Equal(c.topSpeedtemp, c.topSpeed);
        }

        /// <summary>
        /// Tests that the tilt camera holds height and that tilt damping is set.
        /// </summary>
        [Fact]
        public void TheTiltCamerasKeepTheirHeightAndTilt()
        {
            Make("target", null, "playercamtargetfortilt");
            var follow = Make("tiltfollow", null, null, true, typeof(tilctcamfortraki)).GetComponent<tilctcamfortraki>();
            follow.height = 3;
            var tilt = Make("tilt", null, null, true, typeof(tiltcam)).GetComponent<tiltcam>();
            // A forward tilt of 0.5 held for 100 frames. The follower must stay within 0.1 of its
            // height of 3.
            Input.acceleration = new Vector3(0, 0.5f, 0);
            Frames(100);
            Assert.InRange(follow.transform.position.y, 2.9f, 3.1f);
            Assert.NotEqual(0, follow.tiltdamp);
            Assert.NotEqual(0, tilt.tiltdamp);
        }

        /// <summary>
        /// The plain car has three gear ratios. An rpm of 400 gives a speed of 72, above the top
        /// ratio of 60, and the pitch is expected above 2.
        /// </summary>
        [Fact]
        public void TheKeyboardCarRevsPastItsTopGear()
        {
            var body = Make("car", null, null, true, typeof(Rigidbody), typeof(AudioSource));
            var car = body.AddComponent<car>();
            car.gearRatio = new[] { 20, 40, 60 };
            car.backLightObject = Make("backlight", body.transform, null, true, typeof(Renderer));
            // Returns the wheel's collider and passes its mesh transform out, matching the car's
            // paired fields.
            WheelCollider Wheel(string name, out Transform mesh)
            {
                mesh = Make(name, body.transform).transform;
                return Make(name + "collider", body.transform, null, true, typeof(WheelCollider)).GetComponent<WheelCollider>();
            }
            car.wheelFL = Wheel("FL", out car.wheelFLTrans); car.wheelFR = Wheel("FR", out car.wheelFRTrans);
            car.wheelRL = Wheel("RL", out car.wheelRLTrans); car.wheelRR = Wheel("RR", out car.wheelRRTrans);
            car.wheelRL.rpm = 400;
            Frames(2);
            Assert.Equal(72, car.currentSpeed);
            Assert.True(body.audio.pitch > 2);
        }
    }

    /// <summary>
    /// Health loss from explosions, and what follows when health reaches zero.
    /// </summary>
    public class DamageTests : Game
    {
        [Fact]
        public void ExplosionCostsHealthAndAWreckEndsInTheGameOverMenu()
        {
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            // Only the explosion tag is set on the object that hits. One hit takes 20 from 100,
            // and the saved hp pref and the health text follow.
            Race.Hit(Race.Player, Make("rocket explosion", null, "explosion"));
            Frames(2);
            Assert.Equal(80, Race.Control.health);
            Assert.Equal(80, PlayerPrefs.GetInt("hp"));
            Assert.Equal("80%", Text("health"));

            // The wreck is set moving at 100 rpm before health drops to 0. The next test covers
            // the standing case.
            Race.Control.wheelRL.rpm = 100;
            Race.Control.health = 0;
            Frames(2);
            Assert.True(Race.Control.dead);
            Assert.False(GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollow>().enabled);
            Assert.Equal(1, PlayerPrefs.GetInt("deadxtimes"));
            // Restart is hidden at first and is expected only after 4.1 seconds, by which point
            // the race GUI is gone.
            Assert.False(Shown("Restart"));
            Seconds(4.1f);
            Assert.True(Shown("Restart"));
            Assert.Null(GameObject.Find("guitop"));
        }

        /// <summary>
        /// Death must not depend on the tractor moving, and a dead tractor's topSpeed is expected
        /// to be 0.
        /// </summary>
        [Fact]
        public void AWreckStandingStillDiesToo()
        {
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            Race.Control.health = 0;
            Frames(2);
            Assert.True(Race.Control.dead);
            Assert.Equal(0, Race.Control.topSpeed);
        }
    }
}

namespace Traki.Tests
{
    /// <summary>
    /// Lap counting, finishing places, unlocks and the rainy race.
    /// </summary>
    public class LapTests : Game
    {
        /// <summary>Drives the lap: the clock runs for that many seconds, then the player crosses the line.</summary>
        static void Lap(GameObject line, float seconds)
        {
            Seconds(seconds);
            Race.Enter(line, Race.Player);
            Frames(1);
        }

        /// <summary>
        /// Columns are: opponents that cross, expected place, level12available, vehicle3unlocked,
        /// and crossings per opponent. With none ahead, the player is first and both unlocks are 1.
        /// One opponent ahead gives second place with only the track unlocked. Two ahead give third
        /// place with neither. Four crossings instead of three still give second place.
        /// </summary>
        [Theory]
        [InlineData(new int[0], 1, 1, 1, 3)]
        [InlineData(new[] { 1 }, 2, 1, 0, 3)]
        [InlineData(new[] { 1, 12 }, 3, 0, 0, 3)]
        [InlineData(new[] { 1 }, 2, 1, 0, 4)]
        public void ThreeLapsFinishAndEarlierOpponentsPutThePlayerDown(int[] ahead, int place, int track, int prize, int crossings)
        {
            PlayerPrefs.SetInt("hp", 100);
            // Twelve opponents, so that ellenfel12 exists for the third data row.
            PlayerPrefs.SetInt("ellenfelekszama", 12);
            Race.Build();
            var line = GameObject.Find("finish");
            // Each lap waits 71 seconds, just above the 70 seconds that the next test shows a lap
            // must take.
            Lap(line, 71);
            Assert.Equal("Laps:2/3", Text("laps"));
            foreach (int i in ahead)
                for (int lap = 0; lap < crossings; lap++) Race.Enter(line, GameObject.Find("ellenfel" + i));
            Lap(line, 71);
            Assert.Equal("Laps:3/3", Text("laps"));
            Assert.False(GameObject.Find("eredmenyek").GetComponent<savehighscore>().enabled);
            Lap(line, 71);
            Assert.Equal("Finished on " + place + " place", Text("finished"));
            // The race clock object is expected to be destroyed at the finish, and the camera
            // centre to be placed 2 above the player.
            Assert.Null(GameObject.Find("ido"));
            Assert.Equal(track, PlayerPrefs.GetInt("level12available"));
            Assert.Equal(prize, PlayerPrefs.GetInt("vehicle3unlocked"));
            Assert.Equal(0, Race.Control.topSpeed);
            Assert.Equal(Race.Player.transform.position + new Vector3(0, 2, 0), GameObject.Find("centerforcam(Clone)").transform.position);
        }

        /// <summary>
        /// The crossing at 30 seconds is ignored. The next one, 45 seconds later, counts, because
        /// 30 + 45 = 75 passes 70: the ignored crossing did not restart that time.
        /// </summary>
        [Fact]
        public void ALapUnderSeventySecondsDoesNotCount()
        {
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            Lap(GameObject.Find("finish"), 30);
            Assert.Equal("Laps:1/3", Text("laps"));
            Lap(GameObject.Find("finish"), 45);
            Assert.Equal("Laps:2/3", Text("laps"));
        }

        [Fact]
        public void RainComesAfterTheFirstLapOfTheRainyRace()
        {
            PlayerPrefs.SetInt("hp", 100);
            finish_esik weather = null;
            Race.Build(() =>
            {
                // The builder's own finish line is removed so that only finish_esik counts the
                // lap. Its weather fields are set by reflection to objects that start inactive.
                Object.Destroy(GameObject.Find("finish"));
                weather = Make("finish_esik", null, null, true, typeof(BoxCollider), typeof(finish_esik)).GetComponent<finish_esik>();
                foreach (var name in new[] { "villam", "eso", "esohang", "dorges", "tocsaak", "tuz1", "tuz2", "tuz3" })
                    typeof(finish_esik).GetField(name).SetValue(weather, Make(name, null, null, false));
            });
            Assert.False(weather.eso.activeSelf);
            Lap(weather.gameObject, 71);
            // After one lap, the rain, lightning, rain sound and thunder objects are expected on,
            // while tuz1 stays off.
            Assert.True(weather.eso.activeSelf && weather.villam.activeSelf && weather.esohang.activeSelf && weather.dorges.activeSelf);
            Assert.False(weather.tuz1.activeSelf);
        }
    }

    /// <summary>
    /// Lap and race records in PlayerPrefs and how their times are shown.
    /// </summary>
    public class RecordTests : Game
    {
        /// <summary>
        /// Skips driving: it sets the three lap times and the total on the clock, then calls
        /// Finished directly.
        /// </summary>
        static void Finish(float lap1, float lap2, float lap3)
        {
            PlayerPrefs.SetInt("hp", 100);
            Race.Build();
            var clock = GameObject.Find("ido").GetComponent<Korido>();
            clock.aktualiskoridolap1 = lap1; clock.aktualiskoridolap2 = lap2; clock.aktualiskoridolap3 = lap3;
            clock.currentTime = lap1 + lap2 + lap3;
            GameObject.Find("finish").GetComponent<finish>().Finished();
            Frames(2);
        }

        [Fact]
        public void AFasterRaceSavesTheLapAndRaceRecords()
        {
            // Laps of 75, 72 and 80 beat records of 90 and 360. The lap record becomes 72, shown
            // as 01:12, and the race record becomes about 227, shown as 03:47 because 227 = 3*60 +
            // 47.
            PlayerPrefs.SetFloat("race1lap", 90f);
            PlayerPrefs.SetFloat("race1highscore", 360f);
            Finish(75, 72, 80);
            Assert.Equal(72f, PlayerPrefs.GetFloat("race1lap"));
            // A range is used because the float sum of the laps need not equal 227 exactly.
            Assert.InRange(PlayerPrefs.GetFloat("race1highscore"), 226.9f, 227.1f);
            Assert.Equal("Lap Record: 01:12", Text("lapRecord"));
            Assert.Equal("Race Record: 03:47", Text("raceRecord"));
        }

        [Fact]
        public void ASlowerRaceKeepsTheRecords()
        {
            PlayerPrefs.SetFloat("race1lap", 60f);
            PlayerPrefs.SetFloat("race1highscore", 200f);
            Finish(75, 72, 80);
            Assert.Equal(60f, PlayerPrefs.GetFloat("race1lap"));
            Assert.Equal(200f, PlayerPrefs.GetFloat("race1highscore"));
            Assert.Equal("Lap Record: 01:00", Text("lapRecord"));
        }

        [Fact]
        public void AFirstRaceSetsTheRecords()
        {
            // With no saved record, the first finish is expected to store both records.
            Finish(75, 72, 80);
            Assert.Equal(72f, PlayerPrefs.GetFloat("race1lap"));
            Assert.InRange(PlayerPrefs.GetFloat("race1highscore"), 226.9f, 227.1f);
        }

        [Fact]
        public void LapsNotYetDrivenMakeNoRecord()
        {
            PlayerPrefs.SetFloat("race1lap", 90f);
            PlayerPrefs.SetFloat("race1highscore", 360f);
            // Laps of 0 count as not driven. The 75-second lap beats 90, but the race record of
            // 360 stays.
            Finish(75, 0, 0);
            Assert.Equal(75f, PlayerPrefs.GetFloat("race1lap"));
            Assert.Equal(360f, PlayerPrefs.GetFloat("race1highscore"));
        }

        [Fact]
        public void TimesShowWholeSeconds()
        {
            // Whole seconds are cut, not rounded: 119.7 shows as 01:59, and 239.8 as 03:59.
            PlayerPrefs.SetFloat("race1lap", 119.7f);
            PlayerPrefs.SetFloat("race1highscore", 239.8f);
            Race.Build();
            GameObject.Find("ido").GetComponent<Korido>().currentTime = 59.976f;
            Frames(1);
            Assert.Equal("Lap Record: 01:59", Text("lapRecord"));
            Assert.Equal("Race Record: 03:59", Text("raceRecord"));
            Assert.Equal("00:59:99", Text("lap1"));
        }

        [Fact]
        public void TheStopperTurnsOnlyWhenTapped()
        {
            // Checks that the stopper stays off for 100 frames without a tap and turns on after
            // one.
            Make("stopper", null, null, true, typeof(GUIText), typeof(stoppertimer));
            var pad = Make("stopperbutton", null, null, true, typeof(Joystick), typeof(stopperbutton));
            Frames(100);
            Assert.False(pad.GetComponent<stopperbutton>().stoppergomb);
            Tap(pad);
            Assert.True(pad.GetComponent<stopperbutton>().stoppergomb);
        }

        [Fact]
        public void TheFinishFlagSavesTheFirstRaceTime()
        {
            // With raceselected at 1, crossing the flag after 3 seconds is expected to store about
            // 3 under race1highscore.
            PlayerPrefs.SetInt("hp", 100);
            PlayerPrefs.SetInt("raceselected", 1);
            GameObject flag = null;
            Race.Build(() =>
            {
                flag = Make("finishzaszlo", null, null, true, typeof(BoxCollider), typeof(finishzaszlo));
                flag.GetComponent<finishzaszlo>().parade = Engine.Prefab("parade").transform;
            });
            Seconds(3);
            Race.Enter(flag, Race.Player);
            Assert.InRange(PlayerPrefs.GetFloat("race1highscore"), 2.9f, 3.1f);
        }
    }

    /// <summary>
    /// The result screen after a career race finished in second place, and its Restart and Next
    /// buttons.
    /// </summary>
    public class ResultTests : Game
    {
        static void FinishSecond()
        {
            // Registers the menu scene's builder so that Next can load selectingscreen.
            Engine.Builders["selectingscreen"] = Selectingscreen;
            PlayerPrefs.SetInt("hp", 100);
            PlayerPrefs.SetInt("raceselected", 1);
            PlayerPrefs.SetInt("raceunlocked", 1);
            PlayerPrefs.SetInt("racemode", 1);
            // Two opponents plus the player, so the result reads "out of 3".
            PlayerPrefs.SetInt("ellenfelekszama", 2);
            Race.Build();
            // The place is set directly instead of being driven.
            GameObject.Find("eredmenyek").GetComponent<place>().placenumber = 2;
            Frames(1);
            Assert.Equal("place2", GameObject.Find("eredmenyek").guiTexture.texture.name);
            Assert.Equal("out of 3", Text("outof"));
            // Next is hidden at first. After 1.1 seconds the opponents' atlagspeed is expected to
            // be 0 and the race GUI gone.
            Assert.False(Shown("Next"));
            Seconds(1.1f);
            Assert.Equal(0, GameObject.Find("ellenfel2").GetComponent<enemi_traktors>().atlagspeed);
            Assert.Null(GameObject.Find("guitop"));
        }

        [Fact]
        public void RestartReloadsTheRace()
        {
            FinishSecond();
            Click("Restart");
            // Restart loads race1 a second time, and the kept TR_Manager records an interstitial
            // call for the finish.
            Assert.Equal(new[] { "race1", "race1" }, Engine.LevelsLoaded);
            Assert.Contains("InterstitialCalled RaceFinish", Find<TR_Manager>("TR_Manager").calls);
        }

        [Fact]
        public void NextInACareerUnlocksTheNextRaceAndGoesBackToTheMenus()
        {
            FinishSecond();
            Click("Next");
            // Race 1 is done, so race 2 is unlocked. The next race's name and difficulty come from
            // the second entries of the place tables.
            Assert.Equal(2, PlayerPrefs.GetInt("raceunlocked"));
            Assert.Equal("race2", PlayerPrefs.GetString("racenametemp"));
            Assert.Equal(4, PlayerPrefs.GetInt("difficulty"));
            Assert.Contains("TapPPE1", Find<AD_Manager>("AD_Manager").calls);
            Assert.True(GameObject.Find("nextthing").activeSelf);
            Seconds(1.1f);
            Assert.Equal("selectingscreen", Application.loadedLevelName);
        }

        [Fact]
        public void NextWithoutTheAdServiceStillUnlocksAndMovesOn()
        {
            FinishSecond();
            // Destroying AD_Manager shows that Next still unlocks and loads the menus without it.
            Object.Destroy(GameObject.Find("AD_Manager"));
            Frames(1);
            Click("Next");
            Assert.Equal(2, PlayerPrefs.GetInt("raceunlocked"));
            Seconds(1.1f);
            Assert.Equal("selectingscreen", Application.loadedLevelName);
        }
    }

    /// <summary>
    /// The pause menu: how it freezes the game and its Resume, Restart, HARVEST and Quit Race
    /// buttons.
    /// </summary>
    public class PauseTests : Game
    {
        /// <summary>
        /// Builds a fresh race each call. Escape is held for one frame and then released for one
        /// more before the pause is checked.
        /// </summary>
        static void Pause()
        {
            PlayerPrefs.SetInt("hp", 100);
            PlayerPrefs.SetInt("raceselected", 1);
            Race.Build();
            Input.keysHeld.Add(KeyCode.Escape);
            Frames(1);
            Input.keysHeld.Clear();
            Frames(1);
            // Pause slows time to 0.0001 instead of stopping it.
            Assert.Equal(0.0001f, Time.timeScale);
            Assert.Null(GameObject.Find("guitop"));
            Assert.True(Shown("Resume"));
        }

        [Fact]
        public void ResumeRestoresTheRace()
        {
            Pause();
            Click("Resume");
            Assert.Equal(1, Time.timeScale);
            Assert.NotNull(GameObject.Find("guitop"));
            Assert.False(Shown("Resume"));
        }

        [Fact]
        public void RestartHarvestAndQuitLeaveThroughTheLoadingScreen()
        {
            Pause();
            Click("Restart");
            Assert.Equal(new[] { "race1", "race1" }, Engine.LevelsLoaded);
            // Restart must put timeScale back to 1 so that the reloaded race runs at normal speed.
            Assert.Equal(1, Time.timeScale);

            // Each Pause call builds race1 again, so every button is tried from a newly paused
            // race.
            Pause();
            Click("HARVEST");
            Assert.Equal("harvest", PlayerPrefs.GetString("racename"));
            Assert.Equal(2, PlayerPrefs.GetInt("racemode"));
            Seconds(1.1f);
            Assert.Equal("harvest", Application.loadedLevelName);

            Pause();
            Click("Quit Race");
            Assert.Equal("selectingscreen", PlayerPrefs.GetString("racename"));
            Seconds(1.1f);
            Assert.Equal("selectingscreen", Application.loadedLevelName);
        }
    }
}
