/*
 * Connects game progress to Play Games Services achievements and a leaderboard through the Prime31
 * PlayGameServices and GPGManager APIs. A scene instance restores per-type collection counts from
 * PlayerPrefs at Start, follows sign-in through GPGManager events, and reopens a screen that was
 * asked for before sign-in. The static CheckAchievments compares the unlocked level count and
 * objCollectList against fixed thresholds and unlocks the matching entries of Achievements by
 * index.
 */
using UnityEngine;
using Prime31;

public class GSConfig : MonoBehaviour {
    static GSConfig obj;

    void Awake() {
        obj = this;
    }

    /// <summary>
    /// Both PushLeaderBoardScore and ShowLeaderBoard use this one ID. Achievements holds 30 IDs
    /// read by position: 0-4 power-ups, 5-14 levels, 15-19 boosters, 20-23 blockers, 24-29 combined
    /// goals.
    /// </summary>
    public static string LeaderBoardID = "CgkI7KKUrckQEAIQAA";
    //  ------------------------------- achievements
    public static string[] Achievements = {
        "CgkIzaj1774CEAIQAQ",
        "CgkIzaj1774CEAIQAg",
        "CgkIzaj1774CEAIQAw",
        "CgkIzaj1774CEAIQBA",
        "CgkIzaj1774CEAIQBQ",

        "CgkI7KKUrckQEAIQAQ",
        "CgkI7KKUrckQEAIQAg",
        "CgkI7KKUrckQEAIQAw",
        "CgkI7KKUrckQEAIQBA",
        "CgkI7KKUrckQEAIQBQ",

        "CgkI7KKUrckQEAIQBw",
        "CgkI7KKUrckQEAIQBg",
        "CgkI7KKUrckQEAIQCA",
        "CgkI7KKUrckQEAIQCQ",
        "CgkI7KKUrckQEAIQCg",

        "CgkIzaj1774CEAIQEA",
        "CgkIzaj1774CEAIQEQ",
        "CgkIzaj1774CEAIQEg",
        "CgkIzaj1774CEAIQEw",
        "CgkIzaj1774CEAIQFA",

        "CgkIzaj1774CEAIQFQ",
        "CgkIzaj1774CEAIQFg",
        "CgkIzaj1774CEAIQFw",
        "CgkIzaj1774CEAIQGA",
        "CgkIzaj1774CEAIQGQ",

        "CgkIzaj1774CEAIQGg",
        "CgkIzaj1774CEAIQGw",
        "CgkIzaj1774CEAIQHA",
        "CgkIzaj1774CEAIQHQ",
        "CgkIzaj1774CEAIQHg",
    };

    /// <summary>
    /// Set by the two authentication handlers below; the show methods ask
    /// PlayGameServices.isSignedIn instead of reading it.
    /// </summary>
    public static bool isSignG = false;


    void Start() {
        Debug.Log("------- GSCOnfig start::" + objCollectList.Length);
        print("------- GSCOnfig start 11::" + objCollectList.Length);

        // An empty stored array means nothing was saved yet, so the 18 zeroed counts are written
        // out; otherwise the saved counts replace the in-memory array.
        if (PlayerPrefsX.GetIntArray("objCollectedCount").Length > 0)
        {
            Debug.Log("--GSConfig already have data");
            GSConfig.objCollectList = PlayerPrefsX.GetIntArray("objCollectedCount");
        }
        else
        {
            Debug.Log("--GSConfig don't have data");
            PlayerPrefsX.SetIntArray("objCollectedCount", GSConfig.objCollectList);
        }


        print("------- GSCOnfig start 22::" + objCollectList.Length);
    }

    void Update() {

    }

    /// <summary>
    /// Each handler is added here and removed in OnDisable, so the static GPGManager events hold no
    /// handler of a disabled object.
    /// </summary>
    void OnEnable() {
        GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
        GPGManager.authenticationFailedEvent += HandleAuthenticationFailedEvent;
    }

    void OnDisable() {
        GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
        GPGManager.authenticationFailedEvent -= HandleAuthenticationFailedEvent;
    }

    void authenticationSucceededEvent(string param) {
        isSignG = true;
        // Opens the screen that was asked for while signed out; showing it clears its flag.
        if (GameConfigs2015.ShowAchievementsOnSignIn)
            ShowAchievements();
        if (GameConfigs2015.ShowLeaderBoardsOnSignIn)
            ShowLeaderBoard();
    }

    void HandleAuthenticationFailedEvent(string param) {
        Debug.Log("Sign in failed GPG");
        isSignG = false;
    }

    /// <summary>
    /// Eighteen counters read by slot: 0-4 power-ups, 5-9 boosters, 10-13 blockers, with 11-17 also
    /// read by the combined checks.
    /// </summary>
    public static int[] objCollectList = new int[18];


    /// <summary>
    /// Each array's length sets its loop count, and a threshold's position picks the achievement it
    /// unlocks.
    /// </summary>
    public static int[] UnlockAchievementLevel = { 5, 10, 20, 40, 50, 75, 90, 101, 125, 150 };
    public static int[] UnlockAchievementPowerups = { 50, 75, 50, 5, 75 };
    public static int[] UnlockAchievementUseBoosters = { 1, 3, 4, 1, 4 };

    public static void CheckAchievments()
    {
        // All five checks, levels and collection counts, run only on mobile builds.
        if (gameConfigs.ForMobile) {
            checkLevelsBasedAchievements();
            checkPowerUpAchievements();
            checkUseBoostersAchievements();
            checkBlockersAchievements();
            checkResqueAndBlockersAchievements();
        }
        
    }

    /// <summary>
    /// With 45 levels unlocked, thresholds 5, 10, 20 and 40 pass, so Achievements 5 through 8 are
    /// unlocked; the call repeats on every run for goals already met.
    /// </summary>
    static void checkLevelsBasedAchievements() {
        for (int i = 0; i < UnlockAchievementLevel.Length; i++)
        {
           if(PlayerPrefs.GetInt(StoreManager.levelsUnlockedStr) >=  UnlockAchievementLevel[i])
           {
               PlayGameServices.unlockAchievement(Achievements[i + 5],true);
           }
        }
    }
    static void checkPowerUpAchievements() 
    {
        for (int i = 0; i < UnlockAchievementPowerups.Length; i++)
        {
            if(objCollectList[i] >= UnlockAchievementPowerups[i])
            {
                PlayGameServices.unlockAchievement(Achievements[i],true);
            }
        }
    }

    static void checkUseBoostersAchievements()
    {
        for (int i = 0; i < UnlockAchievementUseBoosters.Length; i++)
        {
            // Slot i+5 is compared with booster threshold i, so slot 7 needs 4 and unlocks
            // Achievements[17].
            if (objCollectList[i + 5] >= UnlockAchievementUseBoosters[i])
            {
                PlayGameServices.unlockAchievement(Achievements[i + 15], true);
            }
        }
    }

    static void checkBlockersAchievements()
    { 
        // The count of 4 and the threshold of 50 are fixed here rather than taken from an array.
        for (int i = 0; i < 4 ; i++)
        {
            if (objCollectList[i + 10] >= 50)
            {
                PlayGameServices.unlockAchievement(Achievements[i + 20], true);
            }
        }
    }

    static void checkResqueAndBlockersAchievements()
    {
        // Each of these three goals needs one counter at 100 or more together with one or two
        // others at 10 or more.
        if (objCollectList[11] >= 100 && objCollectList[14] >= 10 && objCollectList[15] >= 10)
        {
            PlayGameServices.unlockAchievement(Achievements[24], true);
        }
        if (objCollectList[12] >= 100 && objCollectList[16] >= 10)
        {
            PlayGameServices.unlockAchievement(Achievements[25], true);
        }
        if (objCollectList[13] >= 100 && objCollectList[17] >= 10)
        {
            PlayGameServices.unlockAchievement(Achievements[26], true);
        }
        // Three tiers on the same counter: a value of 12 passes 5 and 10, unlocking Achievements
        // 27 and 28 but not 29.
        if (objCollectList[14] >= 5)
        {
            PlayGameServices.unlockAchievement(Achievements[27], true);
        }
        if (objCollectList[14] >= 10)
        {
            PlayGameServices.unlockAchievement(Achievements[28], true);
        }
        if (objCollectList[14] >= 25)
        {
            PlayGameServices.unlockAchievement(Achievements[29], true);
        }
    }

    public static void PushLeaderBoardScore(long score)
    {
        // The score goes to LeaderBoardID with an empty tag string.
        PlayGameServices.submitScore(LeaderBoardID, score, string.Empty);
    }

    public static void ShowAchievements()
    {
        // When signed out, the flag is set and authentication started; a later success runs
        // authenticationSucceededEvent, which calls this method again, and because the player is
        // then signed in the flag is cleared and the screen opens.
        if (PlayGameServices.isSignedIn())
        {
            GameConfigs2015.ShowAchievementsOnSignIn = false;
            PlayGameServices.showAchievements();
        }
        else
        {
            GameConfigs2015.ShowAchievementsOnSignIn = true;
            PlayGameServices.authenticate();
        }
    }

    public static void ShowLeaderBoard()
    {
        if (PlayGameServices.isSignedIn())
        {
            GameConfigs2015.ShowLeaderBoardsOnSignIn = false;
            PlayGameServices.showLeaderboard(LeaderBoardID);
        }
        else
        {
            GameConfigs2015.ShowLeaderBoardsOnSignIn = true;
            PlayGameServices.authenticate();
        }
    }
}
