// Stand-in for the AdMob plugin (namespace admob): keeps whether an interstitial is loaded, from
// loadInterstitial until it is shown, and prints a line for each show, banner and removal. It serves
// no ad and reaches no network.
using System;

namespace admob
{
    public enum AdSize
    {
        Banner,
        MediumRectangle,
    }

    public enum AdPosition
    {
        TOP_LEFT,
        TOP_CENTER,
        BOTTOM_LEFT,
        BOTTOM_RIGHT,
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        bool interstitial;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerID, string fullID)
        {
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) =>
            Console.WriteLine("AdMob: banner " + size + " " + position + " " + instanceName);

        public void removeBanner(string instanceName) => Console.WriteLine("AdMob: remove banner " + instanceName);

        public void removeNativeBanner(string instanceName) => Console.WriteLine("AdMob: remove native banner " + instanceName);

        public void loadInterstitial() => interstitial = true;

        public bool isInterstitialReady() => interstitial;

        public void showInterstitial()
        {
            Console.WriteLine(interstitial ? "AdMob: interstitial" : "AdMob: no interstitial loaded");
            interstitial = false;
        }
    }
}
