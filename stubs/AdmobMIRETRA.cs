// Stand-in for the AdMob banner plug-in, an ad service that is not rebuilt: it keeps whether the
// banner shows.
public static class AdmobMIRETRA
{
    public static bool bannerShown { get; private set; }

    public static void _showBanner()
    {
        bannerShown = true;
    }

    public static void _hideBanner()
    {
        bannerShown = false;
    }
}
