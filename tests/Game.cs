// What every test shares: a new run of the engine, frames, clicks and hits as the player or the host gives them.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Traki.Tests
{
    public abstract class Game
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test starts from a reset engine.
        /// </summary>
        protected Game() => Engine.Reset();

        protected static void Frames(int count = 1) => Step(count);

        public static void Step(int count)
        {
            for (int i = 0; i < count; i++) Engine.Frame();
            // The log is checked only after all the frames have run. The first line starting with
            // "Exception" fails the test and carries the message.
            string error = Engine.Log.FirstOrDefault(line => line.StartsWith("Exception"));
            Assert.True(error == null, error);
        }

        /// <summary>
        /// The count rounds up so at least the asked time passes. If frameStep were 0.02, 0.5 s
        /// would give 25 frames and 0.51 s would give 26.
        /// </summary>
        protected static void Seconds(float seconds) => Frames(Mathf.CeilToInt(seconds / Time.frameStep));

        /// <summary>Clicks the button drawn with this text in the last frame, then plays a few frames.</summary>
        protected static void Click(string label)
        {
            Assert.True(GUI.Click(label), "no button [" + label + "] on the screen: " + string.Join(", ", GUI.lastFrame));
            // The later checks and clicks read lastFrame, so the screen has to be drawn again
            // after the click.
            Frames(3);
        }

        /// <summary>Clicks the nth (from 0) button drawn with this text, where a screen draws several.</summary>
        protected static void Click(string label, int nth)
        {
            // ElementAt throws when fewer than nth + 1 buttons carry this text.
            Assert.True(GUI.Click(GUI.lastFrame.Where(c => c.text == label).ElementAt(nth)));
            Frames(3);
        }

        /// <summary>A finger on a touch pad for a few frames.</summary>
        protected static void Tap(GameObject pad, int frames = 2)
        {
            var joystick = pad.GetComponent<Joystick>();
            joystick.tapCount = 1;
            Frames(frames);
            // The finger is lifted and one more frame is played, so the pad is seen released
            // before the next step.
            joystick.tapCount = 0;
            Frames(1);
        }

        protected static string Text(string name) => GameObject.Find(name).guiText.text;

        protected static bool Shown(string text) => GUI.lastFrame.Any(c => c.text == text);

        protected static void Press(KeyCode key)
        {
            Input.keysPressed.Add(key);
            Frames(1);
        }

        /// <summary>The menus as a player first meets them: the boot scene, then the menu scene.</summary>
        protected static void Boot()
        {
            Scenes.Start();
            Frames(2);
            Assert.Equal("selectingscreen", Application.loadedLevelName);
        }

        protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
    }
}
