// The start: does the host's part (builds the boot scene, registers the menu scene's builder), runs
// frames, and clicks each LABEL given on the command line, printing the screen after each click.
using System;
using System.Linq;
using UnityEngine;

namespace Traki
{
    public static class Program
    {
        /// <summary>
        /// Each step runs this many frames before the screen is printed; a click queued by
        /// GUI.Click is only taken up when the next frame begins, so the frames that follow it are
        /// what carry it out.
        /// </summary>
        const int FramesPerStep = 60;
        /// <summary>
        /// How many entries of Engine.LevelsLoaded and Engine.Log have been printed already; they
        /// persist across calls to Run so that each entry is printed once.
        /// </summary>
        static int levelsShown, logShown;

        public static int Main(string[] labels)
        {
            Scenes.Start();
            Run(FramesPerStep);
            PrintScreen("start");
            foreach (string label in labels)
            {
                // GUI.Click searches only the buttons recorded in the last whole frame, so the
                // label must match a Button's text exactly; on no match the run stops with exit
                // code 1 and later labels are not clicked.
                if (!GUI.Click(label))
                {
                    Console.WriteLine($"No button \"{label}\" on the screen.");
                    return 1;
                }
                Run(FramesPerStep);
                PrintScreen(label);
            }
            Console.WriteLine("== PlayerPrefs changed ==");
            // Ordinal key order keeps the listing the same from run to run.
            foreach (var pref in PlayerPrefs.All.OrderBy(p => p.Key, StringComparer.Ordinal))
                Console.WriteLine($"  {pref.Key} = {pref.Value}");
            return 0;
        }

        static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame();
                foreach (string level in Engine.LevelsLoaded.Skip(levelsShown)) Console.WriteLine($"== Level loaded: {level} ==");
                levelsShown = Engine.LevelsLoaded.Count;
                foreach (string line in Engine.Log.Skip(logShown)) Console.WriteLine("  log: " + line);
                logShown = Engine.Log.Count;
            }
        }

        static void PrintScreen(string after)
        {
            Console.WriteLine($"== Screen after {after} ({Application.loadedLevelName}) ==");
            foreach (var control in GUI.lastFrame) Console.WriteLine("  " + control.ToString().Replace("\n", " "));
            // Only enabled GUITexts with non-empty text, and enabled GUITextures that hold a
            // texture, are printed.
            foreach (var text in UnityEngine.Object.FindObjectsOfType(typeof(GUIText)).Cast<GUIText>().Where(t => t.enabled && t.text != ""))
                Console.WriteLine($"  Text [{text.text}]");
            foreach (var texture in UnityEngine.Object.FindObjectsOfType(typeof(GUITexture)).Cast<GUITexture>().Where(t => t.enabled && t.texture != null))
                Console.WriteLine($"  Picture <{texture.texture.name}> ({texture.name})");
        }
    }
}
