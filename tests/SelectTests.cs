/*
 * Runs the menu screens end to end through the shared Game harness: each test boots the game,
 * clicks buttons by their labels, and then checks the PlayerPrefs values and on-screen texts that
 * the screen leaves behind. Race select is reached with START, CAREER and NEXT. One more NEXT
 * reaches tractor select, and the pimp controls and the RACE button are used on that same screen.
 * Prefs a test depends on are written before the clicks that open a screen, and the tests pause
 * for frames or seconds where a screen needs time before its result shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Traki.Tests
{
    public class RaceSelectTests : Game
    {
        /// <summary>
        /// Sets up the prefs so race select opens with three races unlocked, race 1 recorded as
        /// selected, and stored best times for races 2 and 3. It then clicks the three buttons that
        /// lead from boot to that screen.
        /// </summary>
        static void OpenRaceSelect()
        {
            PlayerPrefs.SetInt("firstrunnumber", 1);
            PlayerPrefs.SetInt("raceunlocked", 3);
            PlayerPrefs.SetInt("raceselected", 1);
            PlayerPrefs.SetFloat("race3highscore", 360f);
            PlayerPrefs.SetFloat("race2highscore", 75.25f);
            Boot();
            Click("START");
            Click("CAREER");
            Click("NEXT");
        }

        [Fact]
        public void LockedRaceKeepsItsLockAndAnUnlockedOneIsChosen()
        {
            OpenRaceSelect();
            // The selection read back is 3, the value of raceunlocked, not the stored 1.
            Assert.Equal(3, PlayerPrefs.GetInt("raceselected"));
            // Race 4 lies past the three unlocked races. It keeps the lock texture and has neither
            // the button component nor a Joystick, so it cannot be chosen.
            Assert.Equal("lock", GameObject.Find("4").guiTexture.texture.name);
            Assert.Null(GameObject.Find("4").GetComponent<levelseelctbuttons>());
            Assert.Null(GameObject.Find("4").GetComponent<Joystick>());
            // With race 3 selected, the best-time label is expected to show only dashes at this
            // point.
            Assert.Equal("Best Time: <color=orange> - : - : - </color>", Text("bestrace"));

            Frames(30);
            // Tapping race 2 writes all of that race's settings to prefs and relabels the four
            // info texts.
            Tap(GameObject.Find("2"));
            Assert.Equal(2, PlayerPrefs.GetInt("raceselected"));
            Assert.Equal("race2", PlayerPrefs.GetString("racename"));
            Assert.Equal(4, PlayerPrefs.GetInt("difficulty"));
            Assert.Equal(2, PlayerPrefs.GetInt("ellenfelekszama"));
            Assert.Equal(1, PlayerPrefs.GetInt("racetype"));
            Assert.Equal("<color=red>2. - Hay Valley</color>", Text("racename"));
            Assert.Equal("Distance: <color=orange>3 km</color>", Text("distance"));
            Assert.Equal("Type: <color=orange>Lap Race</color>", Text("racetype"));
            // The stored race 2 value of 75.25 is expected to read as 01:15:25.
            Assert.Equal("Best Time: <color=orange>01:15:25</color>", Text("bestrace"));
        }

        [Fact]
        public void NextGoesToTheTractorsAndBackToTheMainMenu()
        {
            OpenRaceSelect();
            // From race select, NEXT moves on to tractor select. Each BACK then steps one screen
            // toward the main menu.
            Click("NEXT");
            Assert.True(Shown("SELECT TRACTOR"));
            Click("BACK");
            Assert.True(Shown("SELECT RACE"));
            Click("BACK");
            Assert.True(Shown("MAIN MENU"));
            // After backing out to the main menu, racemode is expected to be 1.
            Assert.Equal(1, PlayerPrefs.GetInt("racemode"));
        }
    }

    public class TractorSelectTests : Game
    {
        /// <summary>
        /// Unlike the race tests, this unlock flag is written after Boot but before any menu click.
        /// Vehicle 1 is the only extra tractor unlocked.
        /// </summary>
        static void OpenTractorSelect()
        {
            Boot();
            PlayerPrefs.SetInt("vehicle1unlocked", 1);
            Click("START");
            Click("CAREER");
            Click("NEXT");
            Click("NEXT");
        }

        [Fact]
        public void ArrowsStepThroughTractorsAndALockedOneOffersTheUnlockHelp()
        {
            OpenTractorSelect();
            // The first > reaches vehicle 1, which is unlocked. It becomes selected, is stored in
            // the vehicle pref and spawns as the Player object.
            Click(">");
            Assert.True(Shown("Selected"));
            Assert.Equal(1, PlayerPrefs.GetInt("vehicle"));
            Assert.Equal("tractor1(Clone)", GameObject.FindWithTag("Player").name);
            // Vehicle 2 is locked. The screen offers UnLock and shows the big lock, and the
            // vehicle pref keeps the last unlocked choice, 1.
            Click(">");
            Assert.True(Shown("UnLock"));
            Assert.Equal(1, PlayerPrefs.GetInt("vehicle"));
            Assert.Equal("biglock", GameObject.Find("biglock").guiTexture.texture.name);
            Assert.Equal("<color=white>Name: </color><color=red>John Deere</color>", Text("vehiclename"));
            Click("<");
            // Stepping back to an unlocked tractor clears the big lock texture to null.
            Assert.Null(GameObject.Find("biglock").guiTexture.texture);
            Click(">");
            Click("UnLock");
            Assert.True(GameObject.Find("unlockhelp").activeSelf);
            Assert.True(Shown("Collect the tractor in Harvest"));
            // The unlock help has pages: > moves from the harvest hint to the race hint, and <
            // returns to the harvest hint.
            Click(">");
            Assert.True(Shown("Win races to unlock"));
            Click("<");
            // Clicking the harvest hint queues the harvest level. Two frames later the race
            // launcher is active.
            Click("Collect the tractor in Harvest");
            Frames(2);
            Assert.Equal("harvest", PlayerPrefs.GetString("racename"));
            Assert.True(GameObject.Find("racelauncher").activeSelf);
        }

        [Fact]
        public void ColourChangesTheTractorAndRaceLaunches()
        {
            OpenTractorSelect();
            // The index 1 picks a different > button from the tractor arrow. It changes the colour
            // to Green and leaves the tractor as it is.
            Click(">", 1);
            Assert.True(Shown("Green"));
            Assert.Equal(1, PlayerPrefs.GetInt("choosedcolor"));
            Assert.Equal("tractor0color2", GameObject.FindWithTag("Player").renderer.material.mainTexture.name);
            Click("RACE");
            Assert.True(GameObject.Find("racelauncher").activeSelf);
            // Starting a race from here also sets cleareallpimp to 1.
            Assert.Equal(1, PlayerPrefs.GetInt("cleareallpimp"));
        }
    }

    public class PimpTests : Game
    {
        [Fact]
        public void EquipRemoveAndRemoveAllWriteThePimpAndShowIt()
        {
            Boot();
            // Pimp 2 is unlocked after Boot, so of the pimps stepped through here, pimp 1 is
            // locked and pimp 2 can be equipped.
            PlayerPrefs.SetInt("pimp2unlocked", 1);
            Click("START"); Click("CAREER"); Click("NEXT"); Click("NEXT");
            // The pimp objects are read from the controller so the test can check which of them
            // are active.
            var pimps = GameObject.Find("pimpek").GetComponent<pimpcontrol>().pimpek;
            Click("Equip");
            // Equip writes 1 to the pref of the current pimp and activates its object. Remove
            // writes 0 and deactivates it.
            Assert.Equal(1, PlayerPrefs.GetInt("pimp0"));
            Assert.True(pimps[0].activeSelf);
            Click("Remove");
            Assert.Equal(0, PlayerPrefs.GetInt("pimp0"));
            Assert.False(pimps[0].activeSelf);

            // Index 2 targets the pimp arrows. Stepping onto the locked pimp 1 shows Unlock in
            // place of Equip.
            Click(">", 2);
            Assert.True(Shown("Unlock"));
            Assert.Equal("<color=white>Pimp: </color><color=red>Pimp 1</color>", Text("pimpname"));
            Click(">", 2);
            Click("Equip");
            Assert.True(pimps[2].activeSelf);
            // Remove All clears pimp 2's pref and hides its object, even though it is not named
            // directly.
            Click("Remove All");
            Assert.Equal(0, PlayerPrefs.GetInt("pimp2"));
            Assert.False(pimps[2].activeSelf);

            Click("<");
            // Unlock on a locked pimp opens the unlock help, and carselect can no longer be found.
            Click("Unlock");
            Assert.True(GameObject.Find("unlockhelp").activeSelf);
            Assert.Null(GameObject.Find("carselect"));
        }

        [Fact]
        public void ThePimpCameraTurnsTheCentreToAThirdOfATurn()
        {
            Boot();
            Click("START"); Click("CAREER"); Click("NEXT"); Click("NEXT");
            // Turning the pimp camera on for one frame is expected to set the centre object's yaw
            // to 120 degrees, a third of 360, within two decimals.
            GameObject.Find("pimps").GetComponent<pimpselect>().pimcamera = true;
            Frames(1);
            Assert.Equal(120f, GameObject.Find("center").transform.rotation.eulerAngles.y, 2);
        }
    }

    public class OptionsTests : Game
    {
        [Fact]
        public void TogglesFlipTheirPrefAndLabelAndQualityCycles()
        {
            Boot();
            Click("START");
            Click("OPTIONS");
            // Each toggle label shows the current state, so clicking "Music ON" turns music off
            // (pref 0, camera audio stopped) and the label becomes "Music OFF".
            Click("Music ON");
            Assert.Equal(0, PlayerPrefs.GetInt("music"));
            Assert.False(GameObject.Find("Camera").audio.isPlaying);
            Click("Music OFF");
            Assert.True(GameObject.Find("Camera").audio.isPlaying);
            Click("Sfx ON");
            Assert.Equal(0, PlayerPrefs.GetInt("sfx"));
            Assert.True(Shown("Sfx OFF"));
            Click("Waypoints ON");
            Assert.Equal(0, PlayerPrefs.GetInt("waypoints"));
            Assert.True(Shown("Waypoints OFF"));

            var terrain = GameObject.Find("Terrain").GetComponent<Terrain>();
            // Each quality click sets a group of values at once. This one sets texture quality 2,
            // quality level 0, hard sun shadows and a detail distance of 92.
            Click("Quality - Med");
            Assert.Equal(2, PlayerPrefs.GetInt("texturequality"));
            Assert.Equal(0, QualitySettings.currentLevel);
            Assert.Equal(LightShadows.Hard, GameObject.Find("nap").light.shadows);
            Assert.Equal(92, terrain.detailObjectDistance);
            // The label has moved on to High. Clicking it sets texture quality 0, turns the sun
            // shadows off and writes grass 0.
            Click("Quality - High");
            Assert.Equal(0, PlayerPrefs.GetInt("texturequality"));
            Assert.Equal(LightShadows.None, GameObject.Find("nap").light.shadows);
            Assert.Equal(0, PlayerPrefs.GetInt("grass"));
            // Clicking Low sets texture quality 1 and turns the tractor shadow pref back on.
            Click("Quality - Low");
            Assert.Equal(1, PlayerPrefs.GetInt("texturequality"));
            Assert.Equal(1, PlayerPrefs.GetInt("trakishadows"));

            Click("BACK");
            Assert.True(Shown("MAIN MENU"));
        }
    }

    public class LoadingTests : Game
    {
        [Fact]
        public void LoadingScreenShowsItsBackgroundAndLoadsTheLevelNamedInRacename()
        {
            Boot();
            Click("START"); Click("CAREER"); Click("NEXT"); Click("NEXT");
            // The loading screen loads whichever level racename names, so it is set just before
            // RACE.
            PlayerPrefs.SetString("racename", "race7");
            Click("RACE");
            Assert.Equal("background1", GameObject.Find("background").guiTexture.texture.name);
            Assert.StartsWith("Hint:", Text("hint"));
            Assert.True(Handheld.activityIndicatorShown);
            // Right after RACE the background, hint and activity indicator are shown while the
            // select scene is still loaded. About one second later the named level has replaced
            // it.
            Assert.Equal("selectingscreen", Application.loadedLevelName);
            Seconds(1f);
            Assert.Equal("race7", Application.loadedLevelName);
        }
    }
}
