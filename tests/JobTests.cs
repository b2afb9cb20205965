/*
 * Runs the game through Scene: each test writes prefs to a temp file, loads the scene, sends
 * comma-separated commands, then checks saved prefs, visible panels, labels and captured console
 * output. xUnit builds a new instance for each test, so each test has its own writer and save
 * file, but static state such as Bridge's flags carries over between tests.
 */
using System;
using System.IO;
using System.Linq;
using AlleTro;
using UnityEngine;
using Xunit;

public class JobTests
{
    StringWriter output = new StringWriter();
    string save = Path.GetTempFileName();
    GUIControllerGP gui => GUIControllerGP.instance;
    GameAttribute run => GameAttribute.gameAttribute;
    GameController game => GameController.instace;

    void Run(string prefs, string lines)
    {
        // Spaces become newlines, so "Sound=0 Coin=300" gives one key=value line each for
        // PlayerPrefs.Load; an empty string gives an empty file and default prefs.
        File.WriteAllText(save, prefs.Replace(' ', '\n'));
        Console.SetOut(output);
        Scene.Load(save);
        Do(lines);
    }

    void Do(string lines) => Array.ForEach(lines.Split(", "), Scene.Command);
    string Saved(string keys) => string.Join(" ", keys.Split(' ').Select(k => PlayerPrefs.GetInt(k)));
    void Printed(string text) => Assert.Contains(text, output.ToString());

    [Fact]
    public void StartPausesAudioAndIgnoresTapsBeforeLoading()
    {
        Run("Sound=0 Coin=300", "");
        // Awake makes this the PatternSystem instance, but its Start waits for the Frame that Tap
        // runs after invoking the handler, so the tap meets loading not yet complete and no
        // Impulse is expected.
        new GameObject("loading").AddComponent<PatternSystem>();
        Do("OnClickMMBuyImpulse");
        Assert.Equal("guiMM initialScreen soundOff dailyReward", Scene.Screen());
        Assert.True(AudioListener.pause && Saved("Impulse") == "0");
    }

    [Fact]
    public void ChangeLanguage()
    {
        Run("", "OnClickMMChangeLanguage, OnClickOMSendFeedback");
        Assert.Equal("Portuguese", gui.language.text);
        Printed("Opinião");
        Do("OnClickMMChangeLanguage");
        Assert.Equal("English", gui.language.text);
    }

    [Fact]
    public void SoundAndTestButtons()
    {
        Run("", "OnClickMMSound, OnClickMMTestButtonSound, OnClickMMTestButtonGUI");
        Assert.True(File.ReadAllText(save).Contains("Sound=0") && AudioListener.pause && gui.soundOff.activeSelf && gui.playGUI2.activeSelf);
        Assert.Equal(0, SoundManager.instance.musicSound.volume + SoundManager.instance.musicNitro.volume);
    }

    [Fact]
    public void ChooseBikeAndGoOn()
    {
        Run("FirstPlay=0", "car 1, OnClickMMNext");
        Assert.True(gui.initialScreen.activeSelf);
        Do("car 0, OnClickMMNext");
        Assert.True(gui.shopScreen.activeSelf);
        Do("OnClickMMBack");
        Assert.True(gui.initialScreen.activeSelf);
    }

    /// <summary>
    /// The expected values follow the prices. 6000 coins buy car 1 at 5000, leaving 1000, too few
    /// for car 2 at 15000. 1500 coins pay 300 + 500 + 700 for one of each item, with Shield going
    /// from 1 to 2. A watched video adds the 100 free coins.
    /// </summary>
    [Theory]
    [InlineData("Coin=6000", "car 1, OnClickMMBuyCar, car 2, OnClickMMBuyCar", "Car1 Car2 Coin", "1 0 1000")]
    [InlineData("Coin=1500 Shield=1", "OnClickMMBuyImpulse, OnClickMMBuyShield, OnClickMMBuyFullMultiply", "Impulse Shield FullMultiply Coin", "1 2 1 0")]
    [InlineData("", "OnClickMMFreeCoins", "Coin", "100")]
    public void BuyBikeItemsOrFreeCoins(string prefs, string lines, string keys, string saved)
    {
        Run(prefs, lines);
        Assert.Equal(saved, Saved(keys));
    }

    [Fact]
    public void ShopTabs()
    {
        Run("", "OnClickMMShowSingleUseItems");
        Assert.True(gui.singleUseItemsShop.activeSelf);
        Do("OnClickMMShowUpgradeItems");
        Assert.False(gui.singleUseItemsShop.activeSelf);
    }

    [Fact]
    public void UpgradesStopAtTheTopAndWithoutCoins()
    {
        // NitroLevel 4 costs 8000 of the 8600 coins, leaving 600 and level 5, and the second Nitro
        // tap stops at the top. Magnet costs 500, leaving 100, which is too few for MultScore.
        Run("Coin=8600 NitroLevel=4", "OnClickMMUpgradeNitro, OnClickMMUpgradeNitro, OnClickMMUpgradeMagnet, OnClickMMUpgradeMultScore");
        Assert.Equal("5 1 0 100", Saved("NitroLevel MagnetLevel MultScoreLevel Coin"));
        Assert.Equal("5", gui.upgradeBars[0].text);
    }

    [Fact]
    public void MysteryBox()
    {
        // The box price of 1000 takes every coin, so afterwards the balance equals the prize
        // shown.
        Run("Coin=1000", "OnClickMMBuyBox");
        Assert.True(gui.boxScreen.activeSelf && gui.boxPrize.text == "+" + GameData.LoadCoin());
    }

    [Fact]
    public void StoreIsAskedTheRightProductAndNeverPays()
    {
        Run("", "OnClickOpenCoinsAndBills, OnClickMMNoAds, OnClickGPCoinsx2, OnClickOMRestore");
        for(int i = 0; i < 3; i++)
        {
            // These names match parts that Scene.Load made for the arrays, so Tap sets
            // UIButton.current to each pack button in turn.
            Do("OnClickPackCoins buyCoinsButtons" + i + ", OnClickPackBills buyBillsButtons" + i);
        }
        Assert.True(gui.coinsAndBills.activeSelf);
        Assert.Matches("(?s)noads: not paid.*doublecoins.*restore.*stackofcoins.*bunchofbucks.*pileofcoins.*heapofbucks.*vaultofcoins.*crateofbucks: not paid", output.ToString());
        Do("OnClickCloseCoinsAndBills");
        Assert.False(gui.coinsAndBills.activeSelf);
    }

    [Fact]
    public void Play()
    {
        Run("FirstPlay=0", "OnClickMMPlay");
        Assert.Equal("guiGP initialScreen dailyReward", Scene.Screen());
        Assert.True(run.isPlaying && game.recording);
    }

    [Fact]
    public void UseItemsInTheRunButNotWhenNoneLeftOnOrPaused()
    {
        Run("FirstPlay=0 Impulse=2 Shield=1 FullMultiply=1", "OnClickMMPlay, OnClickGPUseImpulse, OnClickGPUseImpulse, OnClickGPUseShield, OnClickGPUseShield, OnClickGPPause, OnClickGPUseFullMultiply");
        // Both are still active because each Frame adds only 0.1 to Time.time, far under the 5 and
        // 10 second durations.
        Assert.True(game.playerController.IsImpulseActive() && game.playerController.IsShieldActive());
        // Expected 1 0 1 1: one of two Impulses and the only Shield used, FullMultiply kept while
        // paused, and the impulse label showing the 1 left.
        Assert.Equal("1 0 1 1", Saved("Impulse Shield FullMultiply") + " " + gui.singleUseItems[0].text);
        Printed("[audio] UseItem");
    }

    [Fact]
    public void PauseAndResume()
    {
        Run("FirstPlay=0", "OnClickMMPlay, OnClickGPPause");
        Assert.True(run.pause && gui.pauseMenu.activeSelf && AudioListener.volume == 0);
        // The countdown that clears pause finishes inside Tap's frame loop, before this check.
        Do("OnClickGPResume");
        Assert.False(run.pause || gui.pauseMenu.activeSelf || AudioListener.volume == 0);
    }

    [Fact]
    public void SuspendAndResume()
    {
        Run("FirstPlay=0", "OnClickMMPlay, OnClickGPSuspend");
        Assert.True(run.pause && run.suspended);
        Do("OnClickGPResumeSuspend");
        Assert.False(run.pause || run.suspended);
    }

    [Fact]
    public void SaveMeTakesSavedBillsFirstAndTheCostDoubles()
    {
        Run("FirstPlay=0 Bill=2", "OnClickMMPlay");
        run.bill = 5;
        Do("OnClickGPSaveMe, OnClickGPSaveMe");
        // Save-me costs 1, then 2: the first takes 1 of the 2 saved bills, the second the last
        // saved bill plus 1 of the run's 5. That leaves 0 and 4, and the next cost would be 1 << 2
        // = 4.
        Assert.Equal("0 4 4", Saved("Bill") + " " + run.bill + " " + game.GetSaveMeCost());
    }

    [Fact]
    public void SaveMeShortOfBillsLoadsTheStoreThenOffersAPack()
    {
        Run("FirstPlay=0", "OnClickMMPlay, OnClickGPSaveMe, ok, OnClickGPSaveMe, yes, OnClickGPSaveMe, no");
        Printed("[message] Store");
        Printed("1 more bills. Buy a pack of 10 bills for $0.99? [Yes] [No]\n[store] com.alletro.superbikerunner.bunchofbucks: not paid");
        game.saveMeCost = 99;
        Do("OnClickGPSaveMe");
        Assert.False(game.saveMeCountDownPaused);
    }

    [Fact]
    public void SaveMeByVideo()
    {
        Run("FirstPlay=0", "OnClickMMPlay");
        run.life = 0;
        Do("OnClickGPSaveMeVideo");
        Assert.True(run.life == 1 && game.saveMeCount == 1);
    }

    [Fact]
    public void TutorialShieldOnlyAtItsStepThenHomeEndsTheRunAndResetsTheTutorial()
    {
        // With no FirstPlay key, firstPlay reads true. The Shield is expected to be kept at
        // tutorial step 0 and used at step 2, the index of "shield" in tutorialSteps.
        Run("Bill=7 Shield=1", "OnClickMMNext, OnClickGPUseShield");
        Assert.Equal("1", Saved("Shield"));
        game.tutorialStep = 2;
        Do("OnClickGPUseShield");
        Assert.True(game.playerController.IsShieldActive());
        Missions.instance.missionLevel[2] = 3;
        Do("OnClickGPHome");
        Assert.Equal("guiMM initialScreen dailyReward", Scene.Screen());
        Assert.Equal("False 0 7 3 0", run.isPlaying + " " + game.tutorialStep + " " + gui.totalBills.text + " " + Saved("Mission2 FirstPlay"));
    }

    [Fact]
    public void NextAndReplayFromTheScoreScreen()
    {
        Run("FirstPlay=0", "OnClickMMPlay, OnClickGPNext");
        Assert.Equal("guiMM initialScreen dailyReward", Scene.Screen());
        Do("OnClickMMPlay, OnClickGPReplay");
        Assert.Equal("shopScreen upgradeItemsShop dailyReward", Scene.Screen());
        // Each of the two ended runs adds one to the saved DailyMission count, taking it from 0 to
        // 2.
        Assert.Equal("2", Saved("DailyMission"));
    }

    [Fact]
    public void LeaderboardShownOrSignInAsked()
    {
        Run("", "OnClickOMLeaderboard, yes");
        Bridge.IsPlayerAuthenticated = true;
        Do("OnClickOMLeaderboard");
        // Reset because Bridge's flags are static and would otherwise reach later tests.
        Bridge.IsPlayerAuthenticated = false;
        Printed("[game center] sign-in refused\n[game center] leaderboard");
    }

    [Fact]
    public void RateFeedbackAndCrossPromotion()
    {
        Run("UrlIconUpCrossPromotion=store://up UrlIconDownCrossPromotion=store://down", "OnClickOMRateUs, OnClickOMSendFeedback, OnClickMMCrossPromotionUp, OnClickMMCrossPromotionDown");
        Printed("[rate]");
        Printed("Feedback (ANDROID - V1.0)\n[store] open store://up\n[store] open store://down");
    }

    [Fact]
    public void OptionsMissionsAndSkippingAMission()
    {
        Run("Bill=9", "OnClickOpenOptions, OnClickOpenMissions");
        Assert.True(gui.options.activeSelf && gui.missions.activeSelf);
        Do("OnClickMMBuyMission buyMissionButtons1, OnClickMMBuyMission buyMissionButtons2, OnClickCloseOptions, OnClickCloseMissions");
        Assert.False(gui.options.activeSelf || gui.missions.activeSelf);
        // 9 bills pay for mission 1 at 5, leaving 4, which is too few for mission 2.
        Assert.Equal("0 1 0 4", Saved("Mission0 Mission1 Mission2 Bill"));
    }

    [Fact]
    public void DailyRewardOnceADay()
    {
        Run("", "OnClickDoDailyReward, OnClickDoDailyReward");
        Assert.True(!gui.dailyReward.activeSelf && gui.totalCoins.text == "100");
    }

    [Fact]
    public void DailyMissionAfterThreeRuns()
    {
        // Starting from 2 saved runs, one more ended run reaches the 3 that DailyMission.runs
        // needs, so the alert shows.
        Run("FirstPlay=0 DailyMission=2", "OnClickMMPlay, OnClickGPHome, OnClickOpenDailyMission");
        Assert.True(gui.dailyMissionAlert.activeSelf);
        Do("OnClickDoDailyMission, OnClickDoDailyMission, OnClickCloseDailyMission");
        Assert.False(gui.dailyMission.activeSelf || gui.dailyMissionAlert.activeSelf);
        // Only the first reward tap pays its 2 bills; it resets the run count to 0, so the second
        // tap finds the reward not ready.
        Assert.Equal("2", Saved("Bill"));
    }
}
