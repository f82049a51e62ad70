// Stand-in for the AppLovin SDK: keeps whether an interstitial is preloaded, until it is shown, and
// prints a line for each show. It serves no ad and reaches no network.
using System;

public static class AppLovin
{
    static bool preloaded;

    public static void PreloadInterstitial() => preloaded = true;

    public static void ShowInterstitial()
    {
        Console.WriteLine(preloaded ? "AppLovin: interstitial" : "AppLovin: no interstitial preloaded");
        preloaded = false;
    }
}
