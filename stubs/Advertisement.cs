// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements), an ad service that is not
// rebuilt: it counts and logs the ads it would show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        /// <summary>Host-side: how many ads were shown.</summary>
        public static int shownCount { get; private set; }

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            shownCount++;
            Debug.Log("Ad shown");
        }
    }
}
