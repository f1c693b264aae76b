// Stand-in for the TGSDK rewarded-video SDK: not its code, and no ad service. PreloadAd makes an ad
// ready, ShowAd uses it up and reports at the end of the frame through the callbacks then set.
using System;
using UnityEngine;

namespace Together
{
    public static class TGSDK
    {
        static bool ready;

        public static Action<string, string> AdShowSuccessCallback;
        public static Action<string, string, string> AdShowFailedCallback;
        public static Action<string, string, bool> AdCloseCallback;
        public static Action<string, string> AdClickCallback;

        public static void Initialize(string appId) { }

        public static void PreloadAd() => ready = true;

        public static bool CouldShowAd(string sceneId) => ready;

        /// <summary>Plays the ready ad (nothing is shown) and reports after the call returns.</summary>
        public static void ShowAd(string sceneId)
        {
            if (!ready) return;
            ready = false;
            Host.AtEndOfFrame(() =>
            {
                AdShowSuccessCallback?.Invoke(sceneId, "rewarded video");
                AdCloseCallback?.Invoke(sceneId, "rewarded video", true);
            });
        }
    }
}
