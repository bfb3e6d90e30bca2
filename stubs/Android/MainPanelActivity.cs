// Stand-in for the game's native Android activity com.games.apps.main.MainPanelActivity (ads, Facebook, Google Play Games): plain answers, every call recorded.
using UnityEngine;
using System.Collections.Generic;

namespace com.games.apps.main
{
    public static class MainPanelActivity
    {
        // Every call in order, as "name" or "name arg1 arg2" (e.g. "loadInterstital False"); tests read and clear it.
        public static List<string> calls = new List<string>();
        // What getInterval answers: an interstitial after this many closed runs.
        public static int interval = 2;

        public static object Call(string name, object[] args)
        {
            calls.Add(args.Length == 0 ? name : name + " " + string.Join(" ", args));
            switch (name)
            {
                case "isLogin":
                    return false; // not signed in; onSignInButtonClicked does not succeed
                case "getInterval":
                    return interval;
                case "getFriendsArray":
                case "getRequestArray":
                case "getScoreArray":
                    return new string[0]; // no friends, requests or scores
                case "showRewardAd":
                    // The video plays to the end at once; the ad network then pays through "Engine".
                    GameObject.Find("Engine").SendMessage("onRewardRecieved", "1");
                    return null;
                case "CallUnlockAchievements":
                case "CallUnlockIncrementalAchievements":
                case "deleteRequest":
                case "exit_Activity":
                case "getFriendList":
                case "hideAds":
                case "hideplusOneButton":
                case "hideSplashView":
                case "intailizeGPlusButton":
                case "intailizeGPlusText":
                case "IntializeIntertital":
                case "loadInterstital":
                case "onSignInButtonClicked":
                case "readAllRequest":
                case "readScoreFromFB":
                case "set_AppId":
                case "setBuildForGplay":
                    return null; // only recorded (an interstitial asked for counts as shown)
            }
            throw new System.Exception("MainPanelActivity has no method " + name);
        }
    }
}
