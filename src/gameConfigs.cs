/// <summary>
/// Holds one static switch, ForMobile, which starts as true.
/// </summary>
public class gameConfigs {
    public static bool ForMobile = true;
}
