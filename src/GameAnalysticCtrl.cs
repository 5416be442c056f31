/*
 * Sends the GameAnalytics design event "SetBt:" plus the given name.
 */
using GameAnalyticsSDK;

public class GameAnalysticCtrl
{
    public void GA_SetBt(string name)
    {
        GameAnalytics.NewDesignEvent("SetBt:" + name);
    }
}
