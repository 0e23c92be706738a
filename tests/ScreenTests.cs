/*
 * Tests the menu and selection screens outside a race. Some tests build a small scene with
 * Engine.Build and wire one screen component by hand. Others start from Boot and click through the
 * real menus by button label. Checks cover PlayerPrefs, textures, GUI text and the level that gets
 * loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Traki.Scenes;

namespace Traki.Tests
{
    /// <summary>
    /// The race and vehicle select screen, and the title screen driven by flycambuttons.
    /// </summary>
    public class OlderSelectTests : Game
    {
        [Fact]
        public void SelectOpensOnTheSavedRaceAndLoadsItByIndex()
        {
            PlayerPrefs.SetInt("raceselected", 3);
            PlayerPrefs.SetInt("vehicle", 1);
            PlayerPrefs.SetInt("vehicle1_selectable", 1);
            // A saved time of 119.996 is expected to read 01:59:99 as the best lap.
            PlayerPrefs.SetFloat("level21highscorekorido", 119.996f);
            // The level list gives level21 index 3.
            Engine.Levels.AddRange(new[] { "firststart", "selectingscreen", "level11", "level21" });
            select screen = null;
            Engine.Build(() =>
            {
                Make("startingpoz", null, "startingpoz");
                screen = Make("select", null, null, true, typeof(select)).GetComponent<select>();
                screen.bestracegui = Make("bestrace", null, null, true, typeof(GUIText));
                screen.bestlapgui = Make("bestlap", null, null, true, typeof(GUIText));
                screen.selectedracetext = Make("selected", null, null, true, typeof(GUITexture)).guiTexture;
                screen.level21 = Art("level21");
                screen.choosed = Engine.Prefab("tractor");
                screen.vehicles = new[] { Engine.Prefab("tractor0"), Engine.Prefab("tractor1"), Engine.Prefab("tractor2") };
            });
            Frames(2);
            Assert.Equal("Best Lap Time: <color=orange>01:59:99</color>", screen.bestlapgui.guiText.text);
            Assert.True(Shown("3/9 Sand"));
            // Clicking the ">" button leaves the vehicle pref at 1 and is expected to show the
            // level21 texture.
            Click(">", 1);
            Assert.Equal(1, PlayerPrefs.GetInt("vehicle"));
            Assert.Equal("level21", screen.selectedracetext.texture.name);
            Click("RACE");
            Assert.Equal("level21", Application.loadedLevelName);
        }

        /// <summary>
        /// Builds a terrain, a start point and a title screen with flycambuttons, then returns the
        /// terrain for grass checks.
        /// </summary>
        static Terrain Flycam()
        {
            Terrain terrain = null;
            Engine.Build(() =>
            {
                Make("startingpoz", null, "startingpoz");
                terrain = Make("Terrain", null, "Terrain", true, typeof(Terrain)).GetComponent<Terrain>();
                var f = Make("flycambuttons", null, null, true, typeof(flycambuttons)).GetComponent<flycambuttons>();
                f.extrasscreen = Make("extras", null, null, true, typeof(GUITexture)).guiTexture;
                f.tilthowto = Make("tilthowto", null, null, true, typeof(GUITexture)).guiTexture;
                f.title = Make("title", null, null, true, typeof(GUITexture)).guiTexture;
                f.bestlapgui = Make("bestlap", null, null, true, typeof(GUIText));
                f.bestracegui = Make("bestrace", null, null, true, typeof(GUIText));
            });
            Frames(2);
            return terrain;
        }

        /// <summary>
        /// A grass pref of 1 gives a detail distance of 80, and 0 gives 0.
        /// </summary>
        [Theory]
        [InlineData(1, 80f)]
        [InlineData(0, 0f)]
        public void FlycambuttonsSwitchesTheGrassOffOnlyWhenThePrefSaysOff(int grass, float distance)
        {
            PlayerPrefs.SetInt("grass", grass);
            var flycam = Flycam();
            Assert.Equal(distance, flycam.detailObjectDistance);
            var times = GameObject.Find("flycambuttons").GetComponent<flycambuttons>();
            times.bestraceido = 179.996f;
            // Converttime is called directly. A best race of 179.996 is expected to read 02:59:99.
            times.Converttime();
            Assert.Equal("Best Race Time: <color=orange>02:59:99</color>", times.bestracegui.guiText.text);
            Assert.True(Shown("Begin"));
        }

        [Fact]
        public void TheNameTypedOnTheTitleIsSavedOnBegin()
        {
            Flycam();
            // Types into the title's text field. Begin must then save the name under playersname.
            GUI.Type("Farmer Joe");
            Frames(1);
            Click("Begin");
            Assert.Equal("Farmer Joe", PlayerPrefs.GetString("playersname"));
        }
    }

    /// <summary>
    /// Paging through help and the tutorial, and what BACK remembers.
    /// </summary>
    public class HelpPageTests : Game
    {
        [Fact]
        public void HelpPagesTurnAndBackRemembersTheTutorial()
        {
            Boot();
            Click("START"); Click("OPTIONS"); Click("Help");
            Assert.True(Shown("Drive"));
            Click(">");
            Assert.True(Shown("Power-ups"));
            Assert.Equal("help2", GameObject.Find("helpscreen").guiTexture.texture.name);
            // Two steps back from Power-ups reach Career.
            Click("<"); Click("<");
            Assert.True(Shown("Career"));
            Click("BACK");
            // Leaving help sets therewasatutorial and returns to the options, where Music ON
            // shows.
            Assert.Equal(1, PlayerPrefs.GetInt("therewasatutorial"));
            Assert.True(Shown("Music ON"));
        }

        [Fact]
        public void TutorialBackShowsTheRaceStartAgain()
        {
            GameObject tutorial = null;
            Engine.Build(() =>
            {
                // tutorialquestion starts true, so BACK is expected to clear it and show the start
                // button.
                Make("flycambuttons", null, null, true, typeof(race_menu)).GetComponent<race_menu>().tutorialquestion = true;
                tutorial = Make("tutorial", null, null, true, typeof(GUITexture), typeof(tutorialscreen));
                var t = tutorial.GetComponent<tutorialscreen>();
                t.lapok = new[] { Art("page1"), Art("page2") };
                t.lapszoveg = new[] { "Steer", "Brake" };
                Make("helper", null, null, true, typeof(tutorialhelper)).GetComponent<tutorialhelper>().tutorial = tutorial;
            });
            Frames(2);
            Click(">");
            Assert.True(Shown("Brake"));
            Click("BACK");
            var menu = Find<race_menu>("flycambuttons");
            Assert.True(menu.startbubbonvisible);
            Assert.False(menu.tutorialquestion);
            Assert.False(tutorial.activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt("therewasatutorial"));
        }
    }

    /// <summary>
    /// Cheat buttons exist only when Debug.isDebugBuild is set.
    /// </summary>
    public class CheatTests : Game
    {
        [Fact]
        public void CheatsAreHiddenInAReleaseBuild()
        {
            Boot();
            Frames(1);
            Assert.False(Shown("All car"));
        }

        [Fact]
        public void DebugBuildUnlocksAndGivesPowerUpsOneToSix()
        {
            Debug.isDebugBuild = true;
            Boot();
            Frames(1);
            Click("All car");
            Assert.Equal(1, PlayerPrefs.GetInt("vehicle20unlocked"));
            // A fixed seed makes the 40 clicks repeatable. The set of given values must be exactly
            // 1 to 6, so 0 never appears and every power-up is reached.
            Random.InitState(7);
            var given = new HashSet<int>();
            for (int i = 0; i < 40; i++)
            {
                Click("Random PowerUp");
                given.Add(PlayerPrefs.GetInt("activepowerup"));
            }
            Assert.Equal(new HashSet<int> { 1, 2, 3, 4, 5, 6 }, given);
        }
    }

    /// <summary>
    /// After START and 60 frames, tapping the banner must open exactly one store address.
    /// </summary>
    public class BannerTests : Game
    {
        [Fact]
        public void TapOnTheBannerOpensTheStore()
        {
            Boot();
            Click("START");
            Frames(60);
            Tap(GameObject.Find("banner"));
            Assert.Equal(new[] { "https://play.google.com/store/apps/developer?id=Sample+Studio" }, Application.urlsOpened);
        }
    }
}
