// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): keeps whether an ad is ready, from
// Initialize until it is shown, and prints a line for each show. It serves no ad and reaches no network.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool ready;

        public static void Initialize(string gameId) => ready = true;

        public static bool IsReady() => ready;

        public static void Show()
        {
            Console.WriteLine(ready ? "Unity Ads: video" : "Unity Ads: no video ready");
            ready = false;
        }
    }
}
