/*
 * Gives reward coins once per calendar day by comparing the saved date string with today's. A
 * grant saves the coins and today's date and updates the label, and Start shows the reward panel
 * only while today's reward is unclaimed.
 */
using System;
using UnityEngine;

public class DailyReward : MonoBehaviour {
    public static DailyReward instance;
    public int reward = 100;

    private void Awake() { instance = this; }

    private void Start() { GUIControllerGP.instance.dailyReward.SetActive(GameData.LoadDailyRewardDate() != Today()); }

    public void GiveReward()
    {
        if(GameData.LoadDailyRewardDate() != Today())
        {
            GameData.SaveCoin(GameData.LoadCoin() + reward);
            GameData.SaveDailyRewardDate(Today());
            GameData.SaveToDisk();
            GUIControllerGP.instance.SetTotalCoins(GameData.LoadCoin());
        }
    }

    private string Today() { return DateTime.Today.ToString("yyyy-MM-dd"); }
}
