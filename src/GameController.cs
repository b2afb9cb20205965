/*
 * Tracks the tutorial, recording and save-me state of a run. Start reads the first-play flag, and
 * EndPlaying clears it, resets the save-me count and records the run.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameController : MonoBehaviour {
    public static GameController instace;
    public bool firstPlay, recording, saveMeCountDownPaused;
    public int tutorialStep, saveMeCost = 1, saveMeCount;
    public string[] tutorialSteps = {"jump", "slide", "shield"};
    public PlayerController playerController;

    private void Awake() { instace = this; }

    private void Start() { firstPlay = GameData.LoadFirstPlay(); }

    public IEnumerator StartRecording()
    {
        // The first yield delays setting recording by one frame.
        yield return null;
        recording = true;
    }

    public PlayerController GetPlayerController() { return playerController; }
    public bool IsPlaying() { return GameAttribute.gameAttribute.isPlaying; }
    public bool IsDoingTutorial() { return firstPlay && IsPlaying(); }
    public int GetTutorialStepInd(string name) { return Array.IndexOf(tutorialSteps, name); }
    public void TutorialInit() { tutorialStep = 0; }
    /// <summary>
    /// The cost doubles with each save-me in a run: with saveMeCost 1, counts 0, 1 and 2 give costs
    /// of 1, 2 and 4.
    /// </summary>
    public int GetSaveMeCost() { return saveMeCost << saveMeCount; }
    public void PauseSaveMeCountDown() { saveMeCountDownPaused = true; }
    public void ResetSaveMe() { saveMeCountDownPaused = false; }

    public void SaveMe()
    {
        saveMeCount++;
        GameAttribute.gameAttribute.life = 1;
    }

    public void EndPlaying()
    {
        recording = false;
        saveMeCount = 0;
        firstPlay = false;
        GameData.SaveFirstPlay(false);
        // Each ended run adds one to the count that DailyMission.IsRewardReady compares with runs.
        GameData.SaveDailyMission(GameData.LoadDailyMission() + 1);
        GameData.SaveToDisk();
    }
}
