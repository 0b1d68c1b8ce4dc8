// Stand-in for Prime31's Play Games plug-in (plain): sign-in succeeds and raises
// GPGManager.authenticationSucceededEvent unless signInFails is set (then authenticationFailedEvent);
// each call that the game makes is logged with Debug.Log and kept in PlayGameServices.calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
    public static class GPGManager {
        public static event Action<string> authenticationSucceededEvent;
        public static event Action<string> authenticationFailedEvent;

        internal static void RaiseAuthentication(bool succeeded) {
            if (succeeded)
                authenticationSucceededEvent?.Invoke("signed in");
            else
                authenticationFailedEvent?.Invoke("sign-in failed");
        }
    }

    public static class PlayGameServices {
        public static bool signInFails;
        public static bool signedIn;
        public static List<string> calls = new List<string>();

        static void Log(string call) {
            calls.Add(call);
            Debug.Log("PlayGameServices." + call);
        }

        public static void authenticate() {
            Log("authenticate()");
            signedIn = !signInFails;
            // In this stub the result event fires before authenticate returns, while in the
            // plug-in sign-in finishes later and its events arrive through a native callback.
            GPGManager.RaiseAuthentication(signedIn);
        }

        public static bool isSignedIn() {
            return signedIn;
        }

        public static void unlockAchievement(string achievementId, bool showsCompletionNotification) {
            Log("unlockAchievement(" + achievementId + ", " + showsCompletionNotification + ")");
        }

        public static void submitScore(string leaderboardId, long score, string metadata) {
            Log("submitScore(" + leaderboardId + ", " + score + ", \"" + metadata + "\")");
        }

        public static void showAchievements() {
            Log("showAchievements()");
        }

        public static void showLeaderboard(string leaderboardId) {
            Log("showLeaderboard(" + leaderboardId + ")");
        }
    }
}
