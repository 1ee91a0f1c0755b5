// Stand-in for Unity Ads (UnityEngine.Advertisements). No ad network: Initialize gets one video ad
// ready, and Show prints a line and uses it up.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool ready;

        public static void Initialize(string gameId, bool testMode)
        {
            ready = true;
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show()
        {
            if (ready)
            {
                Console.WriteLine("Unity Ads video ad shown");
                ready = false;
            }
        }
    }
}
