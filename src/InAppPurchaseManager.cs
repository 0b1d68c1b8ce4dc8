public class InAppPurchaseManager {
    // One SKU for each of the store page's six buy buttons; each one's saved price is kept under it.
    public static string[] allSkus = { "pack_1", "pack_2", "pack_3", "pack_4", "pack_5", "pack_6" };
}
