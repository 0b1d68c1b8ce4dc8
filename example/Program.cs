// Plays Unity's part: sets up the scene's objects, starts them, then presses the game's buttons.
using System;
using System.Collections;
using UnityEngine;

// The first argument names the level, and LevelSelection is used when none is given.
Application.loadedLevelName = args.Length > 0 ? args[0] : "LevelSelection";
Time.deltaTime = 0.02f;

GameObject gsConfigObject = new GameObject();
gsConfigObject.AddComponent<GSConfig>();
GameObject storePage = new GameObject();
StorePageAnim store = storePage.AddComponent<StorePageAnim>();
// BuyPrices is sized from BuyBtns, which StorePageAnim must already supply, and each price label
// is a TextMesh on its own button.
store.BuyPrices = new TextMesh[store.BuyBtns.Length];
for (int i = 0; i < store.BuyBtns.Length; i++) {
    store.BuyBtns[i] = new GameObject();
    store.BuyPrices[i] = store.BuyBtns[i].AddComponent<TextMesh>();
}

gsConfigObject.SendMessage("Start");
storePage.SendMessage("Start");
for (int i = 0; i < store.BuyBtns.Length; i++) {
    // The iTween component only exists once Start has run on the store page, and before that
    // GetComponent gives null.
    Hashtable tween = store.BuyBtns[i].GetComponent<iTween>().args;
    Console.WriteLine($"Buy button {i}: price {store.BuyPrices[i].text}, punch z {tween["z"]:0.###}, delay {tween["delay"]:0.###}s");
}

GSConfig.CheckAchievments();
// Without a second argument the score is 0, and a non-numeric one makes long.Parse throw.
GSConfig.PushLeaderBoardScore(args.Length > 1 ? long.Parse(args[1]) : 0);
GSConfig.ShowAchievements();
GSConfig.ShowLeaderBoard();
