// Stand-in for the phone's rate-this-app prompt.
using UnityEngine;

public class UniRate
{
    public static UniRate Instance = new UniRate();

    public void RateIfNetworkAvailable()
    {
        if(AlleTro.Bridge.IsConnected)
        {
            Debug.Log("[rate] Rate this game?");
        }
    }
}
