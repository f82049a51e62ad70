// Stand-in for the Heyzap SDK: keeps whether an interstitial is fetched, from Fetch until it is shown,
// and prints a line for each show. It serves no ad and reaches no network.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int options)
        {
        }
    }

    public static class HZInterstitialAd
    {
        static bool available;

        public static bool IsAvailable() => available;

        public static void Fetch() => available = true;

        public static void fetch() => Fetch();

        public static void Show()
        {
            Console.WriteLine(available ? "Heyzap: interstitial" : "Heyzap: no interstitial fetched");
            available = false;
        }

        public static void show() => Show();
    }
}
