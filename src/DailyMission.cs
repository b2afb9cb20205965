/*
 * Pays reward bills once the saved run count reaches runs (3), then resets the count to 0, saves
 * to disk and refreshes the bill label.
 */
using UnityEngine;

public class DailyMission : MonoBehaviour {
    public static DailyMission instance;
    public int runs = 3, reward = 2;

    private void Awake() { instance = this; }

    public bool IsRewardReady() { return GameData.LoadDailyMission() >= runs; }

    public void GiveReward()
    {
        if(IsRewardReady())
        {
            GameData.SaveBill(GameData.LoadBill() + reward);
            GameData.SaveDailyMission(0);
            GameData.SaveToDisk();
            GUIControllerGP.instance.SetTotalBills(GameData.LoadBill());
        }
    }
}
