// Stand-in for the Android ad bridge (org.roid.sharp.ILBridge): logs and keeps calls.
using System;
using System.Collections.Generic;

namespace org.roid.sharp
{
    public static class ILBridge
    {
        public static List<string> Calls = new();
        public static int MediaFlag;
        static void Called(string method) { Calls.Add(method); Console.WriteLine("[ad bridge] " + method); }
        public static void mediaLoadInter() => Called("mediaLoadInter");
        public static int getMediaFlag() { Called("getMediaFlag"); return MediaFlag; }
        public static void mediaLoadBanner(bool arg0) => Called("mediaLoadBanner");
    }
}
