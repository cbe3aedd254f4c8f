// Stand-in for the ad plugin's banner observer: no ad service is rebuilt and no ad is shown. It keeps
// the three values it is handed and prints one line naming them.
public static class AdBannerObserver
{
    public static string publisherId, testDevice;
    public static float refreshRate;

    public static void Initialize (string publisherId, string testDevice, float refreshRate)
    {
        AdBannerObserver.publisherId = publisherId;
        AdBannerObserver.testDevice = testDevice;
        AdBannerObserver.refreshRate = refreshRate;
        System.Console.WriteLine("ad banner: publisher " + publisherId + ", test device " + testDevice + ", refresh every " + refreshRate + " s");
    }
}
