// Stand-in for the AdMob ad service: keeps which ads show.
using System;
using System.Collections.Generic;

public static class Ads
{
    public enum AdsType
    {
        Banner
    }
}

public static class AdMobShowed
{
    public static readonly HashSet<Ads.AdsType> Showing = new();

    public static void HideAdsStatic(Ads.AdsType type) => Showing.Remove(type);
    public static void ShowAds(Ads.AdsType type, Action<string, string> callback) => Showing.Add(type);
}
