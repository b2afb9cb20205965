/*
 * Static helpers that set the global audio pause and report sign-in as held by Bridge.
 */
using UnityEngine;

namespace AlleTro
{
    public static class AppEventHandler
    {
        public static string bundleVersion = "1.0";

        public static void AudioListenerPause(bool pause) { AudioListener.pause = pause; }
        public static bool IsPlayerGameCenterAuthenticated() { return Bridge.IsPlayerAuthenticated; }
    }
}
