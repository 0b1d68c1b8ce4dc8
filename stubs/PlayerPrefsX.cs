// Replacement for the PlayerPrefsX script: int arrays kept in PlayerPrefs as comma-separated text.
using System;
using UnityEngine;

public static class PlayerPrefsX {
    public static int[] GetIntArray(string key) {
        string text = PlayerPrefs.GetString(key, "");
        return text == "" ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
    }

    public static void SetIntArray(string key, int[] intArray) {
        PlayerPrefs.SetString(key, string.Join(",", intArray));
    }
}
