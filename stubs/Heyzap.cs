// Stand-in for Heyzap's ad SDK (global namespace). No ad network: fetch makes an ad available for
// its tag, and show prints a line and uses it up.
using System;
using System.Collections.Generic;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;

    public static void start(string publisherId, int flags)
    {
    }
}

public static class HZVideoAd
{
    static HZAdTags ads = new HZAdTags("video");

    public static void fetch(string tag)
    {
        ads.fetch(tag);
    }

    public static bool isAvailable(string tag)
    {
        return ads.isAvailable(tag);
    }

    public static void show(string tag)
    {
        ads.show(tag);
    }
}

public static class HZInterstitialAd
{
    static HZAdTags ads = new HZAdTags("interstitial");

    public static void fetch(string tag)
    {
        ads.fetch(tag);
    }

    public static bool isAvailable(string tag)
    {
        return ads.isAvailable(tag);
    }

    public static void show(string tag)
    {
        ads.show(tag);
    }
}

// The fetched ads of one format, by tag.
class HZAdTags
{
    string format;
    List<string> fetched = new List<string>();

    public HZAdTags(string format)
    {
        this.format = format;
    }

    public void fetch(string tag)
    {
        if (!fetched.Contains(tag))
        {
            fetched.Add(tag);
        }
    }

    public bool isAvailable(string tag)
    {
        return fetched.Contains(tag);
    }

    public void show(string tag)
    {
        if (fetched.Remove(tag))
        {
            Console.WriteLine("Heyzap " + format + " ad shown");
        }
    }
}
