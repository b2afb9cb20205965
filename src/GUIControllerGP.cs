/*
 * Shows and hides the menu and gameplay panels and keeps their labels in step with saved values.
 * Other components call SetTotalCoins, SetTotalBills and the update methods after changing saved
 * data. Start opens the main menu and fills the language, the totals, the sound button and the
 * daily-mission alert. Replay resets the run and shows the go animation.
 */
using System;
using System.Collections;
using I2.Loc;
using UnityEngine;

public class GUIControllerGP : MonoBehaviour {
    public static GUIControllerGP instance;
    public UILabel language, totalCoins, totalBills, boxPrize;
    public UILabel[] upgradeBars, singleUseItems;
    public UIButton[] buyMissionButtons;
    public GameObject[] buyCoinsButtons, buyBillsButtons;
    public GameObject guiMM, guiGP, initialScreen, shopScreen, upgradeItemsShop, singleUseItemsShop, boxScreen, playGUI2, pauseMenu, saveMe, goAnim, cameraScore, soundOff, coinsAndBills, options, dailyReward, missions, dailyMission, dailyMissionAlert;
    public bool noMusicyesSound;
    /// <summary>
    /// The order sets the upgradeBars index: Nitro 0, Magnet 1, MultScore 2. A name that is not
    /// listed gives IndexOf -1, and indexing with -1 throws.
    /// </summary>
    private string[] upgrades = {"Nitro", "Magnet", "MultScore"};

    private void Awake() { instance = this; }

    /// <summary>
    /// DailyMission.instance is already set here, because every Awake runs when Scene.Load adds its
    /// component, before the first Frame calls Start.
    /// </summary>
    private void Start()
    {
        ShowGuiMM(true);
        language.text = LocalizationManager.CurrentLanguage;
        SetTotalCoins(GameData.LoadCoin());
        SetTotalBills(GameData.LoadBill());
        UpdateSoundBtt();
        UpdateDailyMissionRewardAlert();
    }

    public void changePlayGUI() { playGUI2.SetActive(!playGUI2.activeSelf); }

    /// <summary>
    /// The two screens are exclusive: showing one hides the other.
    /// </summary>
    public void InitialScreen(bool show)
    {
        initialScreen.SetActive(show);
        shopScreen.SetActive(!show);
    }

    public void ShopScreen()
    {
        InitialScreen(false);
        ShowUpgradeItemsShop();
    }

    public void ShowUpgradeItemsShop()
    {
        upgradeItemsShop.SetActive(true);
        singleUseItemsShop.SetActive(false);
        foreach(var upgrade in upgrades)
        {
            UpdateUpgradeBars(upgrade);
        }
    }

    public void ShowSingleUseItemsShop()
    {
        upgradeItemsShop.SetActive(false);
        singleUseItemsShop.SetActive(true);
    }

    /// <summary>
    /// E.g. "Magnet" writes the saved MagnetLevel into upgradeBars[1].
    /// </summary>
    public void UpdateUpgradeBars(string name) { upgradeBars[Array.IndexOf(upgrades, name)].text = GameData.LoadItem(name + "Level").ToString(); }

    public void OpenBoxScreen()
    {
        boxScreen.SetActive(true);
        boxPrize.text = "+" + ShopCharacter.instance.boxPrize;
    }

    /// <summary>
    /// Has effect only when iterated, e.g. through StartCoroutine; goAnim is hidden again once
    /// Time.time has advanced a second, ten frames at 0.1 each.
    /// </summary>
    public IEnumerator Replay()
    {
        ShowGuiMM(false);
        guiGP.SetActive(true);
        UseSingleUseItem1();
        UseSingleUseItem2();
        UseSingleUseItem3();
        var run = GameAttribute.gameAttribute;
        run.life = 1;
        run.bill = 0;
        run.pause = false;
        run.isPlaying = true;
        goAnim.SetActive(true);
        yield return new WaitForSeconds(1);
        goAnim.SetActive(false);
    }

    /// <summary>
    /// soundOff is visible exactly when the saved Sound flag is off.
    /// </summary>
    public void UpdateSoundBtt() { soundOff.SetActive(!GameData.LoadSound()); }

    public void UseSingleUseItem1() { singleUseItems[0].text = GameData.LoadItem("Impulse").ToString(); }
    public void UseSingleUseItem2() { singleUseItems[1].text = GameData.LoadItem("Shield").ToString(); }
    public void UseSingleUseItem3() { singleUseItems[2].text = GameData.LoadItem("FullMultiply").ToString(); }

    public void Pause()
    {
        GameAttribute.gameAttribute.Pause();
        pauseMenu.SetActive(true);
    }

    /// <summary>
    /// The menu closes at once, but pause stays true until CountDown's wait ends; a second Resume
    /// before then starts a second countdown.
    /// </summary>
    public void Resume(int seconds)
    {
        pauseMenu.SetActive(false);
        StartCoroutine(CountDown(seconds));
    }

    private IEnumerator CountDown(int seconds)
    {
        yield return new WaitForSeconds(seconds);
        GameAttribute.gameAttribute.pause = false;
    }

    public void SaveMeOff() { saveMe.SetActive(false); }

    public void HideGuiGP()
    {
        guiGP.SetActive(false);
        pauseMenu.SetActive(false);
        saveMe.SetActive(false);
    }

    /// <summary>
    /// Hiding changes only guiMM, so initialScreen and shopScreen keep their state; showing also
    /// switches back to the initial screen.
    /// </summary>
    public void ShowGuiMM(bool show)
    {
        guiMM.SetActive(show);
        if(show)
        {
            InitialScreen(true);
        }
    }

    public void SetTotalBills(int bills) { totalBills.text = bills.ToString(); }
    public void SetTotalCoins(int coins) { totalCoins.text = coins.ToString(); }
    public void OpenCoinsAndBills() { coinsAndBills.SetActive(true); }
    public void CloseCoinsAndBills() { coinsAndBills.SetActive(false); }
    public void OpenOptions() { options.SetActive(true); }
    public void CloseOptions() { options.SetActive(false); }
    public void OpenMissions() { missions.SetActive(true); }
    public void CloseMissions() { missions.SetActive(false); }
    public void CloseDailyMission() { dailyMission.SetActive(false); }
    public void CloseDailyReward() { dailyReward.SetActive(false); }
    public void UpdateDailyMissionRewardAlert() { dailyMissionAlert.SetActive(DailyMission.instance.IsRewardReady()); }

    public void OpenDailyMission()
    {
        dailyMission.SetActive(true);
        UpdateDailyMissionRewardAlert();
    }
}
