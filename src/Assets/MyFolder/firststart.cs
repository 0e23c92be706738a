/*
 * Seeds the saved game state in PlayerPrefs on a first launch and then moves on to the selecting
 * screen. Awake reads the stored first-run marker and the texture quality choice, and applies the
 * quality level at once. Update runs after Awake. When firstrun is set, it writes either a fully
 * unlocked preset or a fresh-start preset, followed by shared defaults. On every call it then
 * clears gamestarted and loads "selectingscreen". The marker written at the end of the first-run
 * block makes later launches skip the reset unless forcefirstrun is ticked.
 */
using System;
using UnityEngine;

[Serializable]
public class firststart : MonoBehaviour
{
    /// <summary>
    /// Holds the stored "firstrunnumber" once Awake has run, so any value set in the Inspector is
    /// overwritten. A missing key reads as 0.
    /// </summary>
    public int checkfirstrunnumber;
    /// <summary>
    /// Derived in Awake from the stored marker and forcefirstrun, and read by Update to decide
    /// whether all progress keys are rewritten.
    /// </summary>
    private bool firstrun;
    public GameObject magam;
    /// <summary>
    /// When ticked, every launch behaves as a first run and writes the chosen preset over saved
    /// progress.
    /// </summary>
    public bool forcefirstrun;
    /// <summary>
    /// Chooses which preset a first run writes: raceunlocked 16 with every vehicle and pimp
    /// unlocked, or raceunlocked 1 with only vehicle0 and pimp0 unlocked.
    /// </summary>
    public bool everythingisunlocked;

    public virtual void Awake()
    {
        checkfirstrunnumber = PlayerPrefs.GetInt("firstrunnumber");

        // The int is compared against 0.5f, so 0 or any negative value counts as a first run and 1
        // or more does not. For example, a fresh install reads 0 and sets firstrun true, and after
        // the first run stores 1, the check 1 > 0.5 makes it false.
        if (checkfirstrunnumber < 0.5f)
            firstrun = true;

        if (checkfirstrunnumber > 0.5f)
            firstrun = false;

        // Applied after both marker checks so it overrides the stored value either way.
        if (forcefirstrun)
            firstrun = true;

        // Stored values 0, 1 and 2 select the matching quality level with expensive changes
        // applied, and any other value leaves the current level. A missing key reads as 0 and
        // picks level 0. The 1 written during a first run only takes effect on the next Awake,
        // since Update runs after this.
        if (PlayerPrefs.GetInt("texturequality") == 0)
            QualitySettings.SetQualityLevel(0, true);

        if (PlayerPrefs.GetInt("texturequality") == 2)
            QualitySettings.SetQualityLevel(2, true);

        if (PlayerPrefs.GetInt("texturequality") == 1)
            QualitySettings.SetQualityLevel(1, true);
    }

    /// <summary>
    /// Relies on Awake having already set firstrun. Every call ends by requesting the selecting
    /// screen, whether or not a first run happened.
    /// </summary>
    public virtual void Update()
    {
        if (firstrun)
        {
            // This test and the one below check the same flag with opposite conditions, so exactly
            // one preset is written.
            if (everythingisunlocked)
            {
                // kocsik
                PlayerPrefs.SetInt("raceunlocked", 16);
                // Unlocks vehicle0 through vehicle20, which is 21 keys written one by one. Adding
                // a vehicle means adding its key to both presets to keep them in step.
                PlayerPrefs.SetInt("vehicle0unlocked", 1);
                PlayerPrefs.SetInt("vehicle1unlocked", 1);
                PlayerPrefs.SetInt("vehicle2unlocked", 1);
                PlayerPrefs.SetInt("vehicle3unlocked", 1);
                PlayerPrefs.SetInt("vehicle4unlocked", 1);
                PlayerPrefs.SetInt("vehicle5unlocked", 1);
                PlayerPrefs.SetInt("vehicle6unlocked", 1);
                PlayerPrefs.SetInt("vehicle7unlocked", 1);
                PlayerPrefs.SetInt("vehicle8unlocked", 1);
                PlayerPrefs.SetInt("vehicle9unlocked", 1);
                PlayerPrefs.SetInt("vehicle10unlocked", 1);
                PlayerPrefs.SetInt("vehicle11unlocked", 1);
                PlayerPrefs.SetInt("vehicle12unlocked", 1);
                PlayerPrefs.SetInt("vehicle13unlocked", 1);
                PlayerPrefs.SetInt("vehicle14unlocked", 1);
                PlayerPrefs.SetInt("vehicle15unlocked", 1);
                PlayerPrefs.SetInt("vehicle16unlocked", 1);
                PlayerPrefs.SetInt("vehicle17unlocked", 1);
                PlayerPrefs.SetInt("vehicle18unlocked", 1);
                PlayerPrefs.SetInt("vehicle19unlocked", 1);
                PlayerPrefs.SetInt("vehicle20unlocked", 1);
                // pimpek
                PlayerPrefs.SetInt("pimp0unlocked", 1);
                PlayerPrefs.SetInt("pimp1unlocked", 1);
                PlayerPrefs.SetInt("pimp2unlocked", 1);
                PlayerPrefs.SetInt("pimp3unlocked", 1);
                PlayerPrefs.SetInt("pimp4unlocked", 1);
                PlayerPrefs.SetInt("pimp5unlocked", 1);
                PlayerPrefs.SetInt("pimp6unlocked", 1);
                PlayerPrefs.SetInt("pimp7unlocked", 1);
                PlayerPrefs.SetInt("pimp8unlocked", 1);
                PlayerPrefs.SetInt("pimp9unlocked", 1);
                PlayerPrefs.SetInt("pimp10unlocked", 1);
                PlayerPrefs.SetInt("pimp11unlocked", 1);
                PlayerPrefs.SetInt("pimp12unlocked", 1);
                PlayerPrefs.SetInt("pimp13unlocked", 1);
                PlayerPrefs.SetInt("pimp14unlocked", 1);
                PlayerPrefs.SetInt("pimp15unlocked", 1);
                PlayerPrefs.SetInt("pimp16unlocked", 1);
                PlayerPrefs.SetInt("pimp17unlocked", 1);
                PlayerPrefs.SetInt("pimp18unlocked", 1);
                PlayerPrefs.SetInt("pimp19unlocked", 1);
                PlayerPrefs.SetInt("pimp20unlocked", 1);
                PlayerPrefs.SetInt("pimp21unlocked", 1);
                PlayerPrefs.SetInt("pimp22unlocked", 1);
                PlayerPrefs.SetInt("pimp23unlocked", 1);
                PlayerPrefs.SetInt("pimp24unlocked", 1);
                PlayerPrefs.SetInt("pimp25unlocked", 1);
                PlayerPrefs.SetInt("pimp26unlocked", 1);
                PlayerPrefs.SetInt("pimp27unlocked", 1);
                PlayerPrefs.SetInt("pimp28unlocked", 1);
                PlayerPrefs.SetInt("pimp29unlocked", 1);
                PlayerPrefs.SetInt("pimp30unlocked", 1);
                PlayerPrefs.SetInt("pimp31unlocked", 1);
                PlayerPrefs.SetInt("pimp32unlocked", 1);
                PlayerPrefs.SetInt("pimp33unlocked", 1);
            }

            // Fresh-start preset: raceunlocked becomes 1 and vehicle0 is the only unlocked
            // vehicle, which matches the vehicle 0 selected in the shared defaults below.
            if (!everythingisunlocked)
            {
                // kocsik
                PlayerPrefs.SetInt("raceunlocked", 1);
                PlayerPrefs.SetInt("vehicle0unlocked", 1);
                PlayerPrefs.SetInt("vehicle1unlocked", 0);
                PlayerPrefs.SetInt("vehicle2unlocked", 0);
                PlayerPrefs.SetInt("vehicle3unlocked", 0);
                PlayerPrefs.SetInt("vehicle4unlocked", 0);
                PlayerPrefs.SetInt("vehicle5unlocked", 0);
                PlayerPrefs.SetInt("vehicle6unlocked", 0);
                PlayerPrefs.SetInt("vehicle7unlocked", 0);
                PlayerPrefs.SetInt("vehicle8unlocked", 0);
                PlayerPrefs.SetInt("vehicle9unlocked", 0);
                PlayerPrefs.SetInt("vehicle10unlocked", 0);
                PlayerPrefs.SetInt("vehicle11unlocked", 0);
                PlayerPrefs.SetInt("vehicle12unlocked", 0);
                PlayerPrefs.SetInt("vehicle13unlocked", 0);
                PlayerPrefs.SetInt("vehicle14unlocked", 0);
                PlayerPrefs.SetInt("vehicle15unlocked", 0);
                PlayerPrefs.SetInt("vehicle16unlocked", 0);
                PlayerPrefs.SetInt("vehicle17unlocked", 0);
                PlayerPrefs.SetInt("vehicle18unlocked", 0);
                PlayerPrefs.SetInt("vehicle19unlocked", 0);
                PlayerPrefs.SetInt("vehicle20unlocked", 0);

                // Resets the highscores of race0 through race24 (25 keys) to 360f. This covers
                // more indices than the 21 vehicle keys, and the unlocked preset writes none of
                // these.
                PlayerPrefs.SetFloat("race0highscore", 360f);
                PlayerPrefs.SetFloat("race1highscore", 360f);
                PlayerPrefs.SetFloat("race2highscore", 360f);
                PlayerPrefs.SetFloat("race3highscore", 360f);
                PlayerPrefs.SetFloat("race4highscore", 360f);
                PlayerPrefs.SetFloat("race5highscore", 360f);
                PlayerPrefs.SetFloat("race6highscore", 360f);
                PlayerPrefs.SetFloat("race7highscore", 360f);
                PlayerPrefs.SetFloat("race8highscore", 360f);
                PlayerPrefs.SetFloat("race9highscore", 360f);
                PlayerPrefs.SetFloat("race10highscore", 360f);
                PlayerPrefs.SetFloat("race11highscore", 360f);
                PlayerPrefs.SetFloat("race12highscore", 360f);
                PlayerPrefs.SetFloat("race13highscore", 360f);
                PlayerPrefs.SetFloat("race14highscore", 360f);
                PlayerPrefs.SetFloat("race15highscore", 360f);
                PlayerPrefs.SetFloat("race16highscore", 360f);
                PlayerPrefs.SetFloat("race17highscore", 360f);
                PlayerPrefs.SetFloat("race18highscore", 360f);
                PlayerPrefs.SetFloat("race19highscore", 360f);
                PlayerPrefs.SetFloat("race20highscore", 360f);
                PlayerPrefs.SetFloat("race21highscore", 360f);
                PlayerPrefs.SetFloat("race22highscore", 360f);
                PlayerPrefs.SetFloat("race23highscore", 360f);
                PlayerPrefs.SetFloat("race24highscore", 360f);

                // pimpek
                PlayerPrefs.SetInt("pimp0", 0);
                // Each pimp index gets two keys: its value, reset to 0, and its unlocked flag.
                // Only pimp0 stays unlocked, and pimps 1 through 33 are locked.
                PlayerPrefs.SetInt("pimp0unlocked", 1);
                PlayerPrefs.SetInt("pimp1", 0);
                PlayerPrefs.SetInt("pimp1unlocked", 0);
                PlayerPrefs.SetInt("pimp2", 0);
                PlayerPrefs.SetInt("pimp2unlocked", 0);
                PlayerPrefs.SetInt("pimp3", 0);
                PlayerPrefs.SetInt("pimp3unlocked", 0);
                PlayerPrefs.SetInt("pimp4", 0);
                PlayerPrefs.SetInt("pimp4unlocked", 0);
                PlayerPrefs.SetInt("pimp5", 0);
                PlayerPrefs.SetInt("pimp5unlocked", 0);
                PlayerPrefs.SetInt("pimp6", 0);
                PlayerPrefs.SetInt("pimp6unlocked", 0);
                PlayerPrefs.SetInt("pimp7", 0);
                PlayerPrefs.SetInt("pimp7unlocked", 0);
                PlayerPrefs.SetInt("pimp8", 0);
                PlayerPrefs.SetInt("pimp8unlocked", 0);
                PlayerPrefs.SetInt("pimp9", 0);
                PlayerPrefs.SetInt("pimp9unlocked", 0);
                PlayerPrefs.SetInt("pimp10", 0);
                PlayerPrefs.SetInt("pimp10unlocked", 0);
                PlayerPrefs.SetInt("pimp11", 0);
                PlayerPrefs.SetInt("pimp11unlocked", 0);
                PlayerPrefs.SetInt("pimp12", 0);
                PlayerPrefs.SetInt("pimp12unlocked", 0);
                PlayerPrefs.SetInt("pimp13", 0);
                PlayerPrefs.SetInt("pimp13unlocked", 0);
                PlayerPrefs.SetInt("pimp14", 0);
                PlayerPrefs.SetInt("pimp14unlocked", 0);
                PlayerPrefs.SetInt("pimp15", 0);
                PlayerPrefs.SetInt("pimp15unlocked", 0);
                PlayerPrefs.SetInt("pimp16", 0);
                PlayerPrefs.SetInt("pimp16unlocked", 0);
                PlayerPrefs.SetInt("pimp17", 0);
                PlayerPrefs.SetInt("pimp17unlocked", 0);
                PlayerPrefs.SetInt("pimp18", 0);
                PlayerPrefs.SetInt("pimp18unlocked", 0);
                PlayerPrefs.SetInt("pimp19", 0);
                PlayerPrefs.SetInt("pimp19unlocked", 0);
                PlayerPrefs.SetInt("pimp20", 0);
                PlayerPrefs.SetInt("pimp20unlocked", 0);
                PlayerPrefs.SetInt("pimp21", 0);
                PlayerPrefs.SetInt("pimp21unlocked", 0);
                PlayerPrefs.SetInt("pimp22", 0);
                PlayerPrefs.SetInt("pimp22unlocked", 0);
                PlayerPrefs.SetInt("pimp23", 0);
                PlayerPrefs.SetInt("pimp23unlocked", 0);
                PlayerPrefs.SetInt("pimp24", 0);
                PlayerPrefs.SetInt("pimp24unlocked", 0);
                PlayerPrefs.SetInt("pimp25", 0);
                PlayerPrefs.SetInt("pimp25unlocked", 0);
                PlayerPrefs.SetInt("pimp26", 0);
                PlayerPrefs.SetInt("pimp26unlocked", 0);
                PlayerPrefs.SetInt("pimp27", 0);
                PlayerPrefs.SetInt("pimp27unlocked", 0);
                PlayerPrefs.SetInt("pimp28", 0);
                PlayerPrefs.SetInt("pimp28unlocked", 0);
                PlayerPrefs.SetInt("pimp29", 0);
                PlayerPrefs.SetInt("pimp29unlocked", 0);
                PlayerPrefs.SetInt("pimp30", 0);
                PlayerPrefs.SetInt("pimp30unlocked", 0);
                PlayerPrefs.SetInt("pimp31", 0);
                PlayerPrefs.SetInt("pimp31unlocked", 0);
                PlayerPrefs.SetInt("pimp32", 0);
                PlayerPrefs.SetInt("pimp32unlocked", 0);
                PlayerPrefs.SetInt("pimp33", 0);
                PlayerPrefs.SetInt("pimp33unlocked", 0);
            }

            // Shared defaults written after either preset, among them vehicle 0, race "level11",
            // difficulty 0 and most display and sound toggles switched on. A change here only
            // reaches installs that have not yet run or that use forcefirstrun.
            PlayerPrefs.SetInt("hp", 100);
            PlayerPrefs.SetInt("vehicle", 0);
            PlayerPrefs.SetInt("playerselectedvehicle", 0);
            PlayerPrefs.SetString("racename", "level11");
            PlayerPrefs.SetInt("difficulty", 0);
            PlayerPrefs.SetInt("ellenfelekszama", 0);
            PlayerPrefs.SetInt("racetype", 1);
            PlayerPrefs.SetInt("therewasatutorial", 0);
            PlayerPrefs.SetInt("waypoints", 1);
            PlayerPrefs.SetInt("lowpoly", 1);
            PlayerPrefs.SetInt("realtimeshadows", 1);
            PlayerPrefs.SetInt("music", 1);
            PlayerPrefs.SetInt("sfx", 1);
            PlayerPrefs.SetInt("tiretracks", 1);
            PlayerPrefs.SetInt("particles", 1);
            PlayerPrefs.SetInt("tiltcontrol", 1);
            PlayerPrefs.SetInt("hud", 0);
            PlayerPrefs.SetInt("trakishadows", 1);
            PlayerPrefs.SetInt("grass", 1);
            PlayerPrefs.SetInt("collectedpowerup", 0);
            PlayerPrefs.SetInt("unlockedvehiclesnumber", 0);
            PlayerPrefs.SetInt("pimpsunlocked", 0);
            PlayerPrefs.SetInt("playwithpimps", 1);
            PlayerPrefs.SetInt("playedxtimes", 0);
            PlayerPrefs.SetInt("deadxtimes", 0);
            PlayerPrefs.SetFloat("volume", 1f);

            // Written inside the first-run block so the next Awake reads 1, which is above 0.5,
            // and skips the reset. The texturequality written next is read only by Awake.
            PlayerPrefs.SetInt("firstrunnumber", 1);
            PlayerPrefs.SetInt("texturequality", 1);
            PlayerPrefs.SetInt("racemode", 1);
        }

        // Runs on every call, first run or not, so gamestarted is 0 whenever the selecting screen
        // opens from here.
        PlayerPrefs.SetInt("gamestarted", 0);
        // Requested on the first Update, so this scene only writes settings and then hands off.
        // Any other work this component needs must come before this call.
        Application.LoadLevel("selectingscreen");
    }
}
