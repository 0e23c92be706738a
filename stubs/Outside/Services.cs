// Plain stand-ins of the ad service (AD_Manager) and the analytics service (TR_Manager) that the game finds
// by name on the landing screen. They keep themselves across level loads and record each call they get;
// they show no ad and send nothing.
using System.Collections.Generic;
using UnityEngine;

public class AD_Manager : MonoBehaviour
{
    public readonly List<string> calls = new List<string>();
    void Awake() => DontDestroyOnLoad(gameObject);
    void Show() => calls.Add("Show");
    void ShowAdmob() => calls.Add("ShowAdmob");
    void TapPPE1() => calls.Add("TapPPE1");
    void TapPPE2() => calls.Add("TapPPE2");
    void TapPPE3() => calls.Add("TapPPE3");
    void TapPPE4() => calls.Add("TapPPE4");
}

public class TR_Manager : MonoBehaviour
{
    public readonly List<string> calls = new List<string>();
    void Awake() => DontDestroyOnLoad(gameObject);
    void InterstitialCalled(string where) => calls.Add("InterstitialCalled " + where);
    void GameModeSelected(string mode) => calls.Add("GameModeSelected " + mode);
    void TractorUnlocked(string vehicle) => calls.Add("TractorUnlocked " + vehicle);
    void PimpUnlocked(string pimp) => calls.Add("PimpUnlocked " + pimp);
}
