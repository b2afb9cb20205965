/*
 * Maps each saved setting, balance and purchase to a PlayerPrefs key. Booleans are stored as 1 or
 * 0, and int keys not yet saved read as 0 unless a default is given. Every Save call changes
 * memory only, until SaveToDisk writes the prefs out.
 */
using UnityEngine;

public static class GameData
{
    /// <summary>
    /// A default of 1 makes a new save read as sound on here, and as first play in LoadFirstPlay.
    /// </summary>
    public static bool LoadSound() { return PlayerPrefs.GetInt("Sound", 1) == 1; }
    public static void SaveSound(bool sound) { PlayerPrefs.SetInt("Sound", sound ? 1 : 0); }
    public static int LoadCoin() { return PlayerPrefs.GetInt("Coin"); }
    public static void SaveCoin(int coin) { PlayerPrefs.SetInt("Coin", coin); }
    public static int LoadBill() { return PlayerPrefs.GetInt("Bill"); }
    public static void SaveBill(int bill) { PlayerPrefs.SetInt("Bill", bill); }
    /// <summary>
    /// Car 0 counts as owned without any key; car 2, for example, needs "Car2" = 1.
    /// </summary>
    public static bool LoadCar(int car) { return car == 0 || PlayerPrefs.GetInt("Car" + car) == 1; }
    public static void SaveCar(int car) { PlayerPrefs.SetInt("Car" + car, 1); }
    public static void SaveSelectedCar(int car) { PlayerPrefs.SetInt("SelectedCar", car); }
    public static int LoadItem(string item) { return PlayerPrefs.GetInt(item); }
    public static void SaveItem(string item, int count) { PlayerPrefs.SetInt(item, count); }
    public static bool LoadFirstPlay() { return PlayerPrefs.GetInt("FirstPlay", 1) == 1; }
    public static void SaveFirstPlay(bool firstPlay) { PlayerPrefs.SetInt("FirstPlay", firstPlay ? 1 : 0); }
    public static string LoadUrlIconUpCrossPromotion() { return PlayerPrefs.GetString("UrlIconUpCrossPromotion"); }
    public static string LoadUrlIconDownCrossPromotion() { return PlayerPrefs.GetString("UrlIconDownCrossPromotion"); }
    public static void SaveShowingLeaderboard(bool showing) { PlayerPrefs.SetInt("ShowingLeaderboard", showing ? 1 : 0); }
    public static void SavePackageToBuy(string package) { PlayerPrefs.SetString("PackageToBuy", package); }
    public static string LoadPackageToBuy() { return PlayerPrefs.GetString("PackageToBuy"); }
    /// <summary>
    /// Stored under "BuyingNutsFromSaveMe", not under a Bill key, so renaming the key would lose
    /// values already saved.
    /// </summary>
    public static void SaveBuyingBillsFromSaveMe(bool buying) { PlayerPrefs.SetInt("BuyingNutsFromSaveMe", buying ? 1 : 0); }
    public static string LoadDailyRewardDate() { return PlayerPrefs.GetString("DailyRewardDate"); }
    public static void SaveDailyRewardDate(string date) { PlayerPrefs.SetString("DailyRewardDate", date); }
    public static int LoadDailyMission() { return PlayerPrefs.GetInt("DailyMission"); }
    public static void SaveDailyMission(int runs) { PlayerPrefs.SetInt("DailyMission", runs); }

    /// <summary>
    /// Fills missionLevel 0 to 2 from "Mission0" to "Mission2"; Missions.instance must already
    /// exist, as it does when Missions.Start makes this call.
    /// </summary>
    public static void LoadMissionsAttributes()
    {
        for(int i = 0; i < 3; i++)
        {
            Missions.instance.missionLevel[i] = PlayerPrefs.GetInt("Mission" + i);
        }
    }

    public static void SaveMissionsAttributes()
    {
        for(int i = 0; i < 3; i++)
        {
            PlayerPrefs.SetInt("Mission" + i, Missions.instance.missionLevel[i]);
        }
    }

    public static void SaveToDisk() { PlayerPrefs.Save(); }
}
