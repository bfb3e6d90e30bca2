// Stand-in for the game's native Android activity com.games.apps.main.MainPanelActivity (ads, Facebook, Google Play Games): plain answers, or those the host sets, every call recorded.
using UnityEngine;
using System.Collections.Generic;

namespace com.games.apps.main
{
    public static class MainPanelActivity
    {
        // Every call in order, as "name" or "name arg1 arg2" (e.g. "loadInterstital False"); tests read and clear it.
        public static List<string> calls = new List<string>();
        // What the host sets a call to answer from then on (the start's native command): isLogin a
        // bool, getInterval an int (an interstitial after that many closed runs), the get...Array
        // calls a string[]. Unset: signed out, 2, empty.
        public static readonly Dictionary<string, object> answers = new Dictionary<string, object>();

        static object Answer(string name, object unset) { return answers.TryGetValue(name, out object a) ? a : unset; }

        public static object Call(string name, object[] args)
        {
            calls.Add(args.Length == 0 ? name : name + " " + string.Join(" ", args));
            switch (name)
            {
                case "isLogin":
                    return Answer(name, false); // onSignInButtonClicked does not sign in
                case "getInterval":
                    return Answer(name, 2);
                case "getFriendsArray":
                case "getRequestArray":
                case "getScoreArray":
                    return Answer(name, new string[0]);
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
