/// <summary>
/// Returns a QuickPlatform for either quickgame SDK name, otherwise null.
/// </summary>
public class PlatformFactory {
    public static Platform CreatePlatform(string sdkName) {
        if (sdkName == "android_quickgame" || sdkName == "android_quickgame1") {
            return new QuickPlatform();
        }
        return null;
    }
}
