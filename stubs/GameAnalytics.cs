// Stand-in for the GameAnalytics SDK: logs each event and keeps it in Events.
using System;
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static List<string> Events = new();
        public static void NewDesignEvent(string eventName) { Events.Add(eventName); Console.WriteLine("[analytics] " + eventName); }
    }
}
