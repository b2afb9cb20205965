/*
 * Turns UI button clicks into calls on the game's singletons: GUIControllerGP for screens,
 * ShopCharacter for purchases and items, GameController and GameAttribute for run state, GameData
 * for saved values, and Bridge for store and platform services. Most handlers first check
 * PatternSystem.instance.GetLoadingComplete(), so clicks made before loading finishes do nothing.
 * Every real-money purchase sets ShopCharacter.instance.buying before calling Bridge.buyProduct.
 * The save-me flow spends stored bills before the bills collected in the current run. If the
 * player cannot afford it, the flow pauses the countdown and shows a dialog or message whose
 * callback either starts a purchase or calls ResetSaveMe.
 */
using UnityEngine;
using I2.Loc;
using AlleTro;

public class GUICallbacks : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake so other code can reach this component without a reference; if several
    /// copies exist, the last one to wake overwrites it.
    /// </summary>
    public static GUICallbacks instance;
    
    public Bridge bridge;

    private void Awake() {
        instance = this;
    }

    private void Start() {
        // LoadSound returning false means sound is off, so the listener starts paused; this keeps
        // AudioListener.pause in step with the saved setting that OnClickMMSound later flips.
        if(!GameData.LoadSound())
        {
            AppEventHandler.AudioListenerPause(true);
        }
    }

    /// <summary>
    /// Cycles to the next language and wraps to the first. With three languages and the current one
    /// at index 2, index becomes 3, which is not below Count, so it resets to 0. A current language
    /// missing from the list gives IndexOf -1, which becomes 0.
    /// </summary>
    public void OnClickMMChangeLanguage() {        
        var index = LocalizationManager.GetAllLanguages().IndexOf(LocalizationManager.CurrentLanguage);
        index += 1;

        if (index >= LocalizationManager.GetAllLanguages().Count) {
            index = 0;
        }

        LocalizationManager.CurrentLanguage = LocalizationManager.GetAllLanguages()[index];
		// The on-screen label shows the language name itself, not a translated term.
		GUIControllerGP.instance.language.text = LocalizationManager.CurrentLanguage;

    }


    /// <summary>
    /// Toggles music between 0 and 0.8 and records the muted state in noMusicyesSound.
    /// </summary>
    public void OnClickMMTestButtonSound() {
        if (SoundManager.instance.musicSound.volume == 0f) {
            SoundManager.instance.musicSound.volume = 0.8f;
            GUIControllerGP.instance.noMusicyesSound = false;
        } else {
            SoundManager.instance.musicSound.volume = 0;
            GUIControllerGP.instance.noMusicyesSound = true;
        }

        // The nitro track is toggled by its own volume, so two tracks that start out of step stay
        // out of step.
        if (SoundManager.instance.musicNitro.volume == 0f) {
            SoundManager.instance.musicNitro.volume = 0.8f;
        } else {
            SoundManager.instance.musicNitro.volume = 0;
        }
    }

    public void OnClickMMTestButtonGUI() {
        GUIControllerGP.instance.changePlayGUI();
    }

    /// <summary>
    /// Proceeds only when SelectPlayer returns true. On the first play the run starts at once;
    /// otherwise the shop screen opens.
    /// </summary>
    public void OnClickMMNext() {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            if(ShopCharacter.instance.SelectPlayer())
            {       
                if(GameController.instace.firstPlay)
                {
                    OnClickMMPlay();               
                }
                else{
                    GUIControllerGP.instance.ShopScreen();
                }
            }
        }
    }

    public void OnClickMMBack() {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.InitialScreen(true);
        }
    }

    public void OnClickMMBuyCar()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            ShopCharacter.instance.BuyCar();
        }
    }

    /// <summary>
    /// UIButton.current is the button whose click is being handled. Comparing it against the three
    /// mission buttons picks the index passed to BuyMission, and a click from any other button buys
    /// nothing.
    /// </summary>
    public void OnClickMMBuyMission()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            if(UIButton.current.gameObject == GUIControllerGP.instance.buyMissionButtons[0].gameObject)
            {
                ShopCharacter.instance.BuyMission(0);
            }
            else if(UIButton.current.gameObject == GUIControllerGP.instance.buyMissionButtons[1].gameObject)
            {
                ShopCharacter.instance.BuyMission(1);
            }
            else if(UIButton.current.gameObject == GUIControllerGP.instance.buyMissionButtons[2].gameObject)
            {
                ShopCharacter.instance.BuyMission(2);
            }
        }
    }

    public void OnClickMMShowUpgradeItems()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.ShowUpgradeItemsShop();
        }
    }

    public void OnClickMMShowSingleUseItems()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.ShowSingleUseItemsShop();
        }
    }

    /// <summary>
    /// UpgradeNitro returns whether the upgrade went through. The bars are refreshed only on
    /// success, with the key naming which bar to redraw; the two handlers below follow the same
    /// pattern.
    /// </summary>
    public void OnClickMMUpgradeNitro()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            if(ShopCharacter.instance.UpgradeNitro())
            {
                GUIControllerGP.instance.UpdateUpgradeBars("Nitro");
            }
        }
    }

    public void OnClickMMUpgradeMagnet()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            if(ShopCharacter.instance.UpgradeMagnet())
            {
                GUIControllerGP.instance.UpdateUpgradeBars("Magnet");
            }
        }
    }

    public void OnClickMMUpgradeMultScore()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            if(ShopCharacter.instance.UpgradeMultScore())
            {
                GUIControllerGP.instance.UpdateUpgradeBars("MultScore");
            }
        }
    }

    public void OnClickMMBuyBox()
    {
        
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // The box screen opens only when BuyBox reports a successful purchase.
            if(ShopCharacter.instance.BuyBox())
            {
                GUIControllerGP.instance.OpenBoxScreen();
            }
        }
    }

    public void OnClickMMBuyImpulse()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            ShopCharacter.instance.BuyImpulse();
        }
    }

    public void OnClickMMBuyShield()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            ShopCharacter.instance.BuyShield();
        }
    }

    public void OnClickMMBuyFullMultiply()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            ShopCharacter.instance.BuyFullMultiply();
        }
    }

    public void OnClickMMFreeCoins()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            ShopCharacter.instance.FreeCoins();
        }
    }

    public void OnClickMMNoAds()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // The buying flag is raised before the store request so ShopCharacter can tell that a
            // purchase is in progress.
            ShopCharacter.instance.buying = true;
            Bridge.buyProduct("com.alletro.superbikerunner.noads");
        }
    }

    public void OnClickMMPlay() {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // StartRecording runs on GameController's own object, while Replay runs on this
            // component. Each coroutine lives and stops with the MonoBehaviour that started it.
            GameController.instace.StartCoroutine(GameController.instace.StartRecording());
            StartCoroutine(GUIControllerGP.instance.Replay()); 
        }        
    }

    public void OnClickMMSound()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Flips the saved sound flag and writes it to disk at once, then flips the listener
            // pause. The two flips stay matched because Start aligned the pause state with the
            // saved flag.
            GameData.SaveSound(!GameData.LoadSound());
            GameData.SaveToDisk();
            AppEventHandler.AudioListenerPause(!AudioListener.pause);
            GUIControllerGP.instance.UpdateSoundBtt();
        }
    }

    public void OnClickMMCrossPromotionUp() {
		// Unlike most handlers, the cross-promotion buttons skip the loading check.
		Bridge.viewStoreProduct(GameData.LoadUrlIconUpCrossPromotion());
    }

    public void OnClickMMCrossPromotionDown() {
		Bridge.viewStoreProduct(GameData.LoadUrlIconDownCrossPromotion());
    }

    #region Options-Menu
    public void OnClickOMLeaderboard()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Authenticated players see the leaderboard. Others get a two-button dialog whose
            // answer arrives in OnDialogComplete.
            if(AppEventHandler.IsPlayerGameCenterAuthenticated())
            {
                Bridge.showLeaderboard("YOUR_LEADERBOARD_ID");
            }
            else
            {
                Dialog dia = Dialog.Create(Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_44"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_45"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_50"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_51"));
                dia.OnComplete += OnDialogComplete;
            }
        }
    }

    void OnDialogComplete(bool result)
    {   
        // Only a true result records the choice and starts platform sign-in; a false result leaves
        // everything unchanged.
        if (result)
        {
            GameData.SaveShowingLeaderboard(true);
            Bridge.initGameCenterManager();
        }
    }
    
    public void OnClickOMRateUs()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            UniRate.Instance.RateIfNetworkAvailable();
        }
    }

    public void OnClickOMSendFeedback()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            string email = "support@studio.example";
            // The subject appends platform and bundle version to a translated term, e.g.
            // bundleVersion "1.2" yields "<term> (ANDROID - V1.2)".
            string subject = Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_39") + " (ANDROID - V" + AppEventHandler.bundleVersion + ")";

            Bridge.sendMail(subject, email);
        }
    }
    
    public void OnClickOMRestore()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            Bridge.restorePurchases(); 
        }
    }

    #endregion

    #region Game-Passing
    public void OnClickGPUseImpulse()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // UseImpulse is last in the && chain, so it is called only when the game is not
            // paused, a player exists and no impulse is running. It is never reached in a state
            // where the item could not take effect.
            if(!GameAttribute.gameAttribute.pause && GameController.instace.GetPlayerController() != null && !GameController.instace.GetPlayerController().IsImpulseActive() && ShopCharacter.instance.UseImpulse())
            {
                SoundManager.instance.PlayingSound("UseItem", false);
                GUIControllerGP.instance.UseSingleUseItem1();
                GameController.instace.GetPlayerController().Impulse();
            }
        }
    }

    public void OnClickGPUseShield()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            if(!GameAttribute.gameAttribute.pause && GameController.instace.GetPlayerController() != null && !GameController.instace.GetPlayerController().IsShieldActive())
            {
                // During the tutorial the shield can be used only at the tutorial step named
                // "shield"; outside the tutorial any unpaused moment with an inactive shield
                // qualifies.
                if((!GameController.instace.IsDoingTutorial() || GameController.instace.tutorialStep == GameController.instace.GetTutorialStepInd("shield")) && ShopCharacter.instance.UseShield())
                {
                    SoundManager.instance.PlayingSound("UseItem", false);
                    GUIControllerGP.instance.UseSingleUseItem2();
                    GameController.instace.GetPlayerController().Shield();
                }
            }
        }
    }

    public void OnClickGPUseFullMultiply()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Same short-circuit ordering as the impulse: UseFullMultiply runs only after every
            // state check passes.
            if(!GameAttribute.gameAttribute.pause && GameController.instace.GetPlayerController() != null && !GameController.instace.GetPlayerController().IsFullMultiplyActive() && ShopCharacter.instance.UseFullMultiply())
            {
                SoundManager.instance.PlayingSound("UseItem", false);
                GUIControllerGP.instance.UseSingleUseItem3();
                GameController.instace.GetPlayerController().FullMultiply();
            }
        }
    }

    public void OnClickGPSuspend()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Suspension needs an active run with life left. It silences output through
            // AudioListener.volume rather than AudioListener.pause, leaving the saved sound
            // setting untouched.
            if(GameAttribute.gameAttribute.isPlaying && GameAttribute.gameAttribute.life > 0)
            {
                AudioListener.volume = 0;
                GameAttribute.gameAttribute.Pause();
                GameAttribute.gameAttribute.suspended = true;
            }
        }
    }

    public void OnClickGPResumeSuspend()
    {
        // The suspended flag is cleared even when loading is incomplete; OnClickGPResume then
        // applies its own loading check.
        GameAttribute.gameAttribute.suspended = false;
        OnClickGPResume();
    }

    public void OnClickGPPause() {   
        if(PatternSystem.instance.GetLoadingComplete())    
        {
            if(GameController.instace.IsPlaying() && GameAttribute.gameAttribute.life > 0)
            {
                // Volume is zeroed here and restored to 1 in OnClickGPResume or OnClickGPHome.
                AudioListener.volume = 0;
                GUIControllerGP.instance.Pause();
            }
        }
    }

    public void OnClickGPResume() {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Resume is passed 3, and the volume comes back right after the call returns.
            GUIControllerGP.instance.Resume(3);
            AudioListener.volume = 1;
        }
    }

    public void OnClickGPSaveMe() {
        // Affordability counts saved bills plus bills collected in the current run.
        if(PatternSystem.instance.GetLoadingComplete() && GameData.LoadBill() + GameAttribute.gameAttribute.bill >= GameController.instace.GetSaveMeCost())
        {
            // Stored bills are spent first. Cost 5 with 6 stored leaves 1 stored and the run total
            // untouched. Cost 5 with 3 stored and 4 in the run empties storage and takes the
            // remaining 2 from the run, leaving 2.
            var dif = GameData.LoadBill();
            if (dif >= GameController.instace.GetSaveMeCost())
            {
                dif = dif - GameController.instace.GetSaveMeCost();
                GameData.SaveBill(dif);
            }
            else
            {
                GameData.SaveBill(0);
                GameAttribute.gameAttribute.bill = GameAttribute.gameAttribute.bill - (GameController.instace.GetSaveMeCost() - dif);
            }

            GUIControllerGP.instance.SaveMeOff();
            GameController.instace.SaveMe();
            // Saving happens after SaveMe so the reduced bill count is persisted.
            GameData.SaveToDisk();
        }
        else
        {
            // missing is how many bills the player still needs. Packs are tried in array order,
            // matched by index with buyBillsAmount, and the first one that covers the cost is
            // offered. With cost 10, total 4 and amounts 3 then 8, the second pack is chosen.
            var total = GameData.LoadBill() + GameAttribute.gameAttribute.bill;
            var missing = GameController.instace.GetSaveMeCost() - total;
            var billPackages = new string[]{"com.alletro.superbikerunner.bunchofbucks", "com.alletro.superbikerunner.heapofbucks", "com.alletro.superbikerunner.crateofbucks"};

            for(int i = 0; i < billPackages.Length; i++)
            {
                if(total + ShopCharacter.instance.buyBillsAmount[i] >= GameController.instace.GetSaveMeCost())
                {
                    // The countdown is paused before any prompt so it cannot run out while the
                    // player decides. Each dialog or message callback below either starts a
                    // purchase or calls ResetSaveMe.
                    GameController.instace.PauseSaveMeCountDown();
                    if(Bridge.IsStoreLoaded && Bridge.IsConnected)
                    {
                        Dialog dialog = Dialog.Create(Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_09"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_10") + missing.ToString() + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_11") + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_12") + ShopCharacter.instance.buyBillsAmount[i].ToString() + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_13") + Bridge.getProductLocalizedPrice(billPackages[i]) + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_14"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_01"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_02"));
                        // The chosen package id is saved so OnBuyMoreBillsDialogComplete knows
                        // what to buy, since the callback receives only a bool.
                        GameData.SavePackageToBuy(billPackages[i]);
                        dialog.OnComplete += OnBuyMoreBillsDialogComplete;
                    }
                    else
                    {
                        // When the store is not ready, a load is requested and only an
                        // informational message is shown.
                        Bridge.loadStore();
                        Message message = Message.Create(Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_19"), Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_20") + missing.ToString() + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_21") + Missions.instance.GetLanguageSource().GetTermTranslation("TEXTOS/TEXTO_22"));
                        message.OnComplete += OnCompleteMessage;
                    }
                    // break ensures at most one prompt per click. If no pack is large enough, no
                    // prompt appears and the countdown is never paused.
                    break;
                }
            }
        }
    }

    public void OnClickGPSaveMeVideo()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // This handler only requests the free save-me; the revive itself happens in
            // OnGPSaveMeVideoComplete.
            ShopCharacter.instance.FreeSaveMe();
        }
    }

    /// <summary>
    /// Revives the player and resets the save-me state without the loading check or any bill cost.
    /// </summary>
    public void OnGPSaveMeVideoComplete()
    {
        GUIControllerGP.instance.SaveMeOff();
        GameController.instace.SaveMe();
        GameController.instace.ResetSaveMe();
    }

    private void OnBuyMoreBillsDialogComplete(bool result)
    {   
        if(result)
        {
            ShopCharacter.instance.buying = true;
            // A persisted flag marks this purchase as coming from the save-me prompt, separate
            // from purchases made in the shop.
            GameData.SaveBuyingBillsFromSaveMe(true);
            Bridge.buyProduct(GameData.LoadPackageToBuy());
        }
        else
        {
            // Declining resets the save-me state that OnClickGPSaveMe paused.
            GameController.instace.ResetSaveMe();
        }
    }

    private void OnCompleteMessage()
    {
        GameController.instace.ResetSaveMe();
    }

    public void OnClickGPHome() {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Restores volume, since pause or suspend may have zeroed it.
            AudioListener.volume = 1;
            if(GameController.instace.IsDoingTutorial())
            {
                // Stops the pending tutorial ending by its coroutine name, then resets the
                // tutorial and hides the go animation before the run is torn down.
                GameController.instace.StopCoroutine("EndTutorial");
                GameController.instace.TutorialInit();
                GUIControllerGP.instance.goAnim.SetActive(false);
            }

            // isPlaying is cleared before EndPlaying, and the main menu is shown afterwards. The
            // curve reset, bill display refresh and mission save then run on the menu state.
            GameAttribute.gameAttribute.isPlaying = false;
            GameController.instace.EndPlaying();
            GUIControllerGP.instance.HideGuiGP();
            GUIControllerGP.instance.ShowGuiMM(true);
            SettingMaterial.instance.ResetCurve();

            GUIControllerGP.instance.SetTotalBills(GameData.LoadBill());

            GameData.SaveMissionsAttributes();

        }
    }

    public void OnClickGPNext() {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Hides the score camera and returns to the main menu; unlike OnClickGPHome, it does
            // not refresh bills or save missions.
            GUIControllerGP.instance.cameraScore.SetActive(false);
            GUIControllerGP.instance.HideGuiGP();
            GUIControllerGP.instance.ShowGuiMM(true);
            GameController.instace.EndPlaying();
        }

    }

    public void OnClickGPReplay() {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.cameraScore.SetActive(false);
            GUIControllerGP.instance.HideGuiGP();

            // The run restarts through OnClickMMNext, which plays at once on the first play and
            // opens the shop otherwise. EndPlaying is called after that call returns.
            OnClickMMNext();
            GameController.instace.EndPlaying();
        }
    }

    public void OnClickGPCoinsx2()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Sets the buying flag, then requests the double-coins product.
            ShopCharacter.instance.buying = true;
            Bridge.buyProduct("com.alletro.superbikerunner.doublecoins");
        }
    }

    public void OnClickPackCoins()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // The flag is raised before the button is identified, so it is set even when the click
            // matches none of the three coin buttons.
            ShopCharacter.instance.buying = true;

            // The clicked button is matched against the three coin pack buttons to pick which
            // product to buy.
            if(UIButton.current.gameObject == GUIControllerGP.instance.buyCoinsButtons[0])
            {
                Bridge.buyProduct("com.alletro.superbikerunner.stackofcoins");
            }
            else if(UIButton.current.gameObject == GUIControllerGP.instance.buyCoinsButtons[1])
            {
                Bridge.buyProduct("com.alletro.superbikerunner.pileofcoins");
            }
            else if(UIButton.current.gameObject == GUIControllerGP.instance.buyCoinsButtons[2])
            {
                Bridge.buyProduct("com.alletro.superbikerunner.vaultofcoins");
            }
        }
    }

    public void OnClickPackBills()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // Same pattern as coin packs, with the three bill pack buttons mapped in order to the
            // three bill products.
            ShopCharacter.instance.buying = true;

            if(UIButton.current.gameObject == GUIControllerGP.instance.buyBillsButtons[0])
            {
                Bridge.buyProduct("com.alletro.superbikerunner.bunchofbucks");
            }
            else if(UIButton.current.gameObject == GUIControllerGP.instance.buyBillsButtons[1])
            {
                Bridge.buyProduct("com.alletro.superbikerunner.heapofbucks");
            }
            else if(UIButton.current.gameObject == GUIControllerGP.instance.buyBillsButtons[2])
            {
                Bridge.buyProduct("com.alletro.superbikerunner.crateofbucks");
            }
        }
    }

    public void OnClickOpenCoinsAndBills()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.OpenCoinsAndBills();
        }
    }

    public void OnClickCloseCoinsAndBills()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.CloseCoinsAndBills();
        }
    }

    public void OnClickOpenOptions()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.OpenOptions();
        }
    }

    public void OnClickCloseOptions()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.CloseOptions();
        }
    }

    public void OnClickDoDailyReward()
    {
        if (PatternSystem.instance.GetLoadingComplete())
        {
            // The reward is granted before the daily reward panel closes.
            DailyReward.instance.GiveReward();
            GUIControllerGP.instance.CloseDailyReward();
        }
    }


    public void OnClickOpenMissions()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.OpenMissions();
        }
    }

    public void OnClickCloseMissions()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.CloseMissions();
        }
    }

    public void OnClickOpenDailyMission()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.OpenDailyMission();
        }
    }

    public void OnClickDoDailyMission()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            // After the reward is granted, the alert is refreshed so it reflects the claimed
            // state.
            DailyMission.instance.GiveReward();
            GUIControllerGP.instance.UpdateDailyMissionRewardAlert();
        }
    }

    public void OnClickCloseDailyMission()
    {
        if(PatternSystem.instance.GetLoadingComplete())
        {
            GUIControllerGP.instance.CloseDailyMission();
        }
    }
    #endregion
}
