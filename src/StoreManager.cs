public class StoreManager {
    // The PlayerPrefs key that holds how many levels are unlocked.
    public static string levelsUnlockedStr = "levelsUnlocked";
}
