/*
 * Sends the GameAnalytics design event "GameFlow:" plus the name, through the Singleton instance.
 */
using GameAnalyticsSDK;

public class FlowAnalytics : Singleton<FlowAnalytics>
{
    public void GA_EVENT_GAME_FLOW(string name)
    {
        GameAnalytics.NewDesignEvent("GameFlow:" + name);
    }
}
