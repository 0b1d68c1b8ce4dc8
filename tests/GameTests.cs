using System;
using System.Collections;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

// The stand-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests : IDisposable {
    GameObject host = new GameObject();

    public GameTests() {
        PlayerPrefs.DeleteAll();
        PlayGameServices.calls.Clear();
        PlayGameServices.signedIn = false;
        PlayGameServices.signInFails = false;
        // Eighteen zero counts, the length the Start test expects to find saved.
        GSConfig.objCollectList = new int[18];
        GSConfig.isSignG = false;
        GameConfigs2015.ShowAchievementsOnSignIn = false;
        // This is added after the resets because AddComponent runs Awake and OnEnable at once.
        host.AddComponent<GSConfig>();
    }

    public void Dispose() {
        host.SendMessage("OnDisable");
    }

    [Fact]
    public void StartSavesTheZeroCountsWhenNothingIsSavedAndLoadsASavedArray() {
        host.SendMessage("Start");
        Assert.Equal(new int[18], PlayerPrefsX.GetIntArray("objCollectedCount"));

        int[] saved = Enumerable.Range(1, 18).ToArray();
        PlayerPrefsX.SetIntArray("objCollectedCount", saved);
        host.SendMessage("Start");
        Assert.Equal(saved, GSConfig.objCollectList);
    }

    [Fact]
    public void PushLeaderBoardScoreSubmitsToTheLeaderBoard() {
        GSConfig.PushLeaderBoardScore(1234);
        Assert.Equal(new[] { "submitScore(" + GSConfig.LeaderBoardID + ", 1234, \"\")" }, PlayGameServices.calls);
    }

    [Fact]
    public void CheckAchievmentsUnlocksExactlyTheThresholdsMet() {
        GSConfig.CheckAchievments();
        Assert.Empty(PlayGameServices.calls);

        // The value is stored as text and still reads back as 40, because the stub's GetInt parses
        // strings.
        PlayerPrefs.SetString(StoreManager.levelsUnlockedStr, "40");
        GSConfig.objCollectList[0] = 50;
        GSConfig.objCollectList[5] = 1;
        GSConfig.objCollectList[10] = 50;
        GSConfig.objCollectList[14] = 10;
        GSConfig.CheckAchievments();
        // The unlocks must come in exactly this order, each with a completion notification, and
        // any extra call fails the match.
        Assert.Equal(new[] { 5, 6, 7, 8, 0, 15, 20, 27, 28 }.Select(i => "unlockAchievement(" + GSConfig.Achievements[i] + ", True)"),
            PlayGameServices.calls);
    }

    [Fact]
    public void ShowAchievementsSignedOutSignsInThenOpensTheScreen() {
        GSConfig.ShowAchievements();
        Assert.Equal(new[] { "authenticate()", "showAchievements()" }, PlayGameServices.calls);
        Assert.False(GameConfigs2015.ShowAchievementsOnSignIn);
        Assert.True(GSConfig.isSignG);
    }

    [Fact]
    public void AFailedSignInOpensNothingAndKeepsTheFlag() {
        PlayGameServices.signInFails = true;
        // Set to true beforehand so the test shows that a failed sign-in clears it.
        GSConfig.isSignG = true;
        GSConfig.ShowAchievements();
        Assert.Equal(new[] { "authenticate()" }, PlayGameServices.calls);
        Assert.True(GameConfigs2015.ShowAchievementsOnSignIn);
        Assert.False(GSConfig.isSignG);
    }

    [Fact]
    public void ShowLeaderBoardSignedInOpensAtOnce() {
        // The player is already signed in, so no authenticate call is expected.
        PlayGameServices.signedIn = true;
        GSConfig.ShowLeaderBoard();
        Assert.Equal(new[] { "showLeaderboard(" + GSConfig.LeaderBoardID + ")" }, PlayGameServices.calls);
    }

    [Theory]
    [InlineData("LevelSelection")]
    [InlineData("Menu")]
    public void StorePageShowsSavedPricesAndPunchesEveryButton(string level) {
        Application.loadedLevelName = level;
        Time.deltaTime = 0.02f;
        PlayerPrefs.SetString(InAppPurchaseManager.allSkus[0], "0.99");
        GameObject page = new GameObject();
        StorePageAnim store = page.AddComponent<StorePageAnim>();
        // BuyBtns is only filled here, not created, so the test needs StorePageAnim to supply an
        // array of six.
        store.BuyPrices = new TextMesh[6];
        for (int i = 0; i < 6; i++) {
            store.BuyBtns[i] = new GameObject();
            store.BuyPrices[i] = store.BuyBtns[i].AddComponent<TextMesh>();
        }
        page.SendMessage("Start");

        Assert.Equal("0.99", store.BuyPrices[0].text);
        Assert.Equal("0.00", store.BuyPrices[1].text);
        for (int i = 0; i < 6; i++) {
            Hashtable args = store.BuyBtns[i].GetComponent<iTween>().args;
            // For button 3, for example, z is -4.7 and delay is 0.86, checked to four decimal
            // places. The casts need z boxed as a float and delay boxed as a double.
            Assert.Equal(-5 + i * 0.1, (float)args["z"], 4);
            Assert.Equal(0.5 + i * 0.12, (double)args["delay"], 4);
        }
    }
}
