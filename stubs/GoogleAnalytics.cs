// Stand-in for the Google Analytics plug-in (SA.Analytics.Google), an analytics service that is
// not rebuilt: it keeps the hits it would send, in order.
using System.Collections.Generic;

namespace SA.Analytics.Google
{
    public static class Manager
    {
        public static bool trackingStarted { get; private set; }
        public static Client Client { get; } = new Client();

        public static void StartTracking()
        {
            trackingStarted = true;
        }
    }

    public class Client
    {
        /// <summary>Host-side: "category/action/label" of each hit sent.</summary>
        public List<string> hits = new List<string>();

        public void SendEventHit(string category, string action, string label)
        {
            hits.Add(category + "/" + action + "/" + label);
        }
    }
}
