// Stand-in for the StartApp SDK: keeps whether an ad is loaded, from loadAd until it is shown, and
// prints a line for each show and splash. It serves no ad and reaches no network.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool loaded;

        public static void init()
        {
        }

        public static void loadAd() => loaded = true;

        public static void showAd()
        {
            Console.WriteLine(loaded ? "StartApp: ad" : "StartApp: no ad loaded");
            loaded = false;
        }

        public static void showSplash() => Console.WriteLine("StartApp: splash");
    }
}
