/*
 * Static helper that sends the GameAnalytics design event "Click:Set".
 */
using GameAnalyticsSDK;

public class GA_Ctrl
{
    public static void clickset()
    {
        GameAnalytics.NewDesignEvent("Click:Set");
    }
}
