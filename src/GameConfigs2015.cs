public class GameConfigs2015 {
    // Set when a screen is asked for while signed out: it opens once sign-in succeeds.
    public static bool ShowAchievementsOnSignIn = false;
    public static bool ShowLeaderBoardsOnSignIn = false;
}
