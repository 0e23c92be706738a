/*
 * Checks the boot and menu flow as a player sees it: what the first run writes to PlayerPrefs,
 * which save values a later run keeps, and how the main menu's buttons set the race mode, launch a
 * quick race and reach the quit screen. Boot and Click come from Game. Click fails when the button
 * was not drawn in the last frame, then plays three frames, so each assertion sees the screen that
 * the click led to.
 */
using UnityEngine;
using Xunit;

namespace Traki.Tests
{
    public class FirstRunTests : Game
    {
        [Fact]
        public void FirstRunWritesTheLockedSaveAndLoadsTheMenus()
        {
            // Boot has already asserted that selectingscreen is loaded. The first run must leave
            // one race and vehicle 0 unlocked, vehicle 1 and pimp 1 locked, a race3highscore of
            // 360, racename level11 and firstrunnumber 1, with selectingscreen as the only level
            // loaded.
            Boot();
            Assert.Equal(1, PlayerPrefs.GetInt("raceunlocked"));
            Assert.Equal(1, PlayerPrefs.GetInt("vehicle0unlocked"));
            Assert.Equal(0, PlayerPrefs.GetInt("vehicle1unlocked"));
            Assert.Equal(0, PlayerPrefs.GetInt("pimp1unlocked"));
            Assert.Equal(360f, PlayerPrefs.GetFloat("race3highscore"));
            Assert.Equal("level11", PlayerPrefs.GetString("racename"));
            Assert.Equal(1, PlayerPrefs.GetInt("firstrunnumber"));
            Assert.Equal(new[] { "selectingscreen" }, Engine.LevelsLoaded);
        }

        [Fact]
        public void EverythingUnlockedRunUnlocksAll()
        {
            // This test builds the firststart object directly with everythingisunlocked set,
            // instead of booting. One frame must be enough for it to write 16 races and the
            // vehicle 20 and pimp 33 flags.
            Engine.Build(() => Scenes.Make("firststart", null, null, true, typeof(firststart)).GetComponent<firststart>().everythingisunlocked = true);
            Frames(1);
            Assert.Equal(16, PlayerPrefs.GetInt("raceunlocked"));
            Assert.Equal(1, PlayerPrefs.GetInt("vehicle20unlocked"));
            Assert.Equal(1, PlayerPrefs.GetInt("pimp33unlocked"));
        }

        [Fact]
        public void SecondRunKeepsTheSaveAndTheQualityLevel()
        {
            // firstrunnumber 1 is the value the first run leaves. With it set, booting must keep
            // raceunlocked at 7 and apply texturequality 2 as the quality level.
            PlayerPrefs.SetInt("firstrunnumber", 1);
            PlayerPrefs.SetInt("raceunlocked", 7);
            PlayerPrefs.SetInt("texturequality", 2);
            Boot();
            Assert.Equal(7, PlayerPrefs.GetInt("raceunlocked"));
            Assert.Equal(2, QualitySettings.currentLevel);
        }
    }

    public class MainMenuTests : Game
    {
        [Fact]
        public void StartOpensTheMainMenuAndTheTabsSwitchTheMode()
        {
            Boot();
            Click("START");
            Assert.True(Shown("OPTIONS"));
            Assert.Contains("InterstitialCalled MainMenu", Find<TR_Manager>("TR_Manager").calls);
            Assert.Contains("Show", Find<AD_Manager>("AD_Manager").calls);

            // The tabs map to racemode values QUICK RACE 0, CAREER 1, HARVEST 2 and UNLOCK ALL 3.
            // Each tab also has to draw its own action button (RACE, COLLECT, UNLOCK, NEXT).
            Click("QUICK RACE");
            Assert.Equal(0, PlayerPrefs.GetInt("racemode"));
            Assert.True(Shown("RACE"));
            Click("HARVEST");
            Assert.Equal(2, PlayerPrefs.GetInt("racemode"));
            Assert.True(Shown("COLLECT"));
            Click("UNLOCK ALL");
            Assert.Equal(3, PlayerPrefs.GetInt("racemode"));
            Click("UNLOCK");
            Assert.Contains("market://details?id=com.renlavio.cfrhp", Application.urlsOpened);
            Assert.Contains("GameModeSelected UnlockAll", Find<TR_Manager>("TR_Manager").calls);
            Click("CAREER");
            Assert.Equal(1, PlayerPrefs.GetInt("racemode"));
            Click("NEXT");
            Assert.True(Shown("SELECT RACE"));
            Assert.Contains("GameModeSelected Career", Find<TR_Manager>("TR_Manager").calls);
        }

        [Fact]
        public void QuickRacePicksARaceAndATractorAndLaunches()
        {
            Boot();
            Click("START");
            Click("QUICK RACE");
            // A quick race must pick a race from 1 to 15, name it "race" plus that number, field 3
            // to 8 opponents, pick a valid tractor index and show the racelauncher.
            Click("RACE");
            int race = PlayerPrefs.GetInt("raceselected");
            Assert.InRange(race, 1, 15);
            Assert.Equal("race" + race, PlayerPrefs.GetString("racename"));
            Assert.InRange(PlayerPrefs.GetInt("ellenfelekszama"), 3, 8);
            Assert.InRange(PlayerPrefs.GetInt("vehicle"), 0, Scenes.TractorNames.Length - 1);
            Assert.True(GameObject.Find("racelauncher").activeSelf);
            Assert.Contains("GameModeSelected QuickRace", Find<TR_Manager>("TR_Manager").calls);
        }

        [Fact]
        public void OptionsOpensAndEscapeGoesToTheQuitScreen()
        {
            Boot();
            Click("START");
            Click("OPTIONS");
            Assert.True(Shown("Music ON"));
            Assert.Contains("InterstitialCalled Options", Find<TR_Manager>("TR_Manager").calls);
            Click("BACK");
            // Press adds the key and plays one frame. The first Escape after BACK must land on the
            // screen with START without quitting, and only the second Escape requests quit.
            Press(KeyCode.Escape);
            Frames(1);
            Assert.True(Shown("START"));
            Assert.False(Application.quitRequested);
            Press(KeyCode.Escape);
            Assert.True(Application.quitRequested);
        }
    }
}
