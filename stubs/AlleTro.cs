// Stand-in for the phone's store and billing (never paid), Game Center (sign-in refused), mail, videos, dialogs.
using System;
using UnityEngine;

namespace AlleTro
{
    public class Bridge : MonoBehaviour
    {
        public static bool IsStoreLoaded, IsConnected = true, IsPlayerAuthenticated;

        public static void loadStore() { IsStoreLoaded = true; }
        public static void buyProduct(string product) { Debug.Log("[store] " + product + ": not paid"); }
        public static void restorePurchases() { Debug.Log("[store] restore: nothing"); }
        public static string getProductLocalizedPrice(string product) { return "$0.99"; }
        public static void viewStoreProduct(string url) { Debug.Log("[store] open " + url); }
        public static void showLeaderboard(string id) { Debug.Log("[game center] leaderboard " + id); }
        public static void sendMail(string subject, string to) { Debug.Log("[mail] to " + to + ": " + subject); }
        public static void initGameCenterManager() { Debug.Log("[game center] sign-in refused"); }

        public static void showRewardedVideo(Action complete) { Debug.Log("[video] watched"); complete(); }
    }

    public class Dialog
    {
        public static Dialog current;
        public event Action<bool> OnComplete;

        public static Dialog Create(string title, string text, string yes, string no) { Debug.Log("[dialog] " + title + ": " + text + " [" + yes + "] [" + no + "]"); return current = new Dialog(); }

        public void Answer(bool yes) { current = null; OnComplete(yes); }
    }

    public class Message
    {
        public static Message current;
        public event Action OnComplete;

        public static Message Create(string title, string text) { Debug.Log("[message] " + title + ": " + text + " [OK]"); return current = new Message(); }

        public void Answer() { current = null; OnComplete(); }
    }
}
