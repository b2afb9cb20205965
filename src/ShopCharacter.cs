/*
 * Spends and grants saved coins and bills for cars, upgrades, boxes, single-use items and
 * missions. Every coin cost goes through Pay, which refuses without change when the balance is
 * short, and otherwise deducts, refreshes the coin label and writes to disk. The item or level
 * bought is stored afterwards and stays in memory until the next save. currentCar must be set
 * before SelectPlayer or BuyCar.
 */
using AlleTro;
using UnityEngine;

public class ShopCharacter : MonoBehaviour {
    public static ShopCharacter instance;
    public bool buying;
    public int currentCar;
    public int[] carPrices = {0, 5000, 15000};
    public int[] upgradePrices = {500, 1000, 2000, 4000, 8000};
    public int[] buyBillsAmount = {10, 25, 60};
    public int impulsePrice = 300, shieldPrice = 500, fullMultiplyPrice = 700, boxPrice = 1000, missionPrice = 5, freeCoins = 100, boxPrize;

    private void Awake() { instance = this; }

    /// <summary>
    /// E.g. 400 coins against a price of 500 returns false and leaves both coins and disk
    /// untouched.
    /// </summary>
    private bool Pay(int coins)
    {
        if(GameData.LoadCoin() < coins)
        {
            return false;
        }
        AddCoins(-coins);
        GameData.SaveToDisk();
        return true;
    }

    private void AddCoins(int coins)
    {
        GameData.SaveCoin(GameData.LoadCoin() + coins);
        GUIControllerGP.instance.SetTotalCoins(GameData.LoadCoin());
    }

    public bool SelectPlayer()
    {
        if(!GameData.LoadCar(currentCar))
        {
            return false;
        }
        GameData.SaveSelectedCar(currentCar);
        return true;
    }

    /// <summary>
    /// An owned car is never charged again; carPrices[currentCar] throws for a car number outside 0
    /// to 2.
    /// </summary>
    public void BuyCar()
    {
        if(!GameData.LoadCar(currentCar) && Pay(carPrices[currentCar]))
        {
            GameData.SaveCar(currentCar);
        }
    }

    /// <summary>
    /// Missions cost bills, not coins, and mission must be 0 to 2 to index missionLevel.
    /// </summary>
    public void BuyMission(int mission)
    {
        if(GameData.LoadBill() >= missionPrice)
        {
            GameData.SaveBill(GameData.LoadBill() - missionPrice);
            Missions.instance.missionLevel[mission]++;
            GameData.SaveMissionsAttributes();
            GameData.SaveToDisk();
            GUIControllerGP.instance.SetTotalBills(GameData.LoadBill());
        }
    }

    public bool UpgradeNitro() { return Upgrade("Nitro"); }
    public bool UpgradeMagnet() { return Upgrade("Magnet"); }
    public bool UpgradeMultScore() { return Upgrade("MultScore"); }

    private bool Upgrade(string name)
    {
        var level = GameData.LoadItem(name + "Level");
        // At level 5, the length of upgradePrices, the || stops before the price is read. E.g.
        // NitroLevel 4 pays upgradePrices[4] = 8000 and becomes 5, after which every call returns
        // false.
        if(level >= upgradePrices.Length || !Pay(upgradePrices[level]))
        {
            return false;
        }
        GameData.SaveItem(name + "Level", level + 1);
        return true;
    }

    public bool BuyBox()
    {
        if(!Pay(boxPrice))
        {
            return false;
        }
        // Range excludes its upper bound, so the prize is 200 to 2000 coins against a price of
        // 1000.
        boxPrize = Random.Range(200, 2001);
        AddCoins(boxPrize);
        return true;
    }

    public void BuyImpulse() { BuyItem("Impulse", impulsePrice); }
    public void BuyShield() { BuyItem("Shield", shieldPrice); }
    public void BuyFullMultiply() { BuyItem("FullMultiply", fullMultiplyPrice); }

    private void BuyItem(string item, int price)
    {
        if(Pay(price))
        {
            GameData.SaveItem(item, GameData.LoadItem(item) + 1);
        }
    }

    public bool UseImpulse() { return UseItem("Impulse"); }
    public bool UseShield() { return UseItem("Shield"); }
    public bool UseFullMultiply() { return UseItem("FullMultiply"); }

    private bool UseItem(string item)
    {
        if(GameData.LoadItem(item) < 1)
        {
            return false;
        }
        GameData.SaveItem(item, GameData.LoadItem(item) - 1);
        return true;
    }

    /// <summary>
    /// Coins are added only when the video's completion callback runs.
    /// </summary>
    public void FreeCoins() { Bridge.showRewardedVideo(() => AddCoins(freeCoins)); }

    public void FreeSaveMe() { Bridge.showRewardedVideo(GUICallbacks.instance.OnGPSaveMeVideoComplete); }
}
