// Stand-in for the Unity Ads service (not rebuilt): no ad is played; it keeps the placements shown, is ready once
// initialized, shows one ad at a time (an ad is on screen until the next frame, and the service is not ready
// meanwhile), and an ad shown with options always comes back finished.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // The kept value: the placements shown, in order ("video" for Show()).
        public static readonly List<string> shown = new List<string>();
        static bool initialized;
        static int showingFrame;

        public static void Initialize(string gameId, bool testMode) { initialized = true; showingFrame = -1; }
        public static bool IsReady() => initialized && Time.frameCount != showingFrame;
        public static bool IsReady(string placementId) => IsReady();
        public static void Show() => Show("video");
        public static void Show(string placementId) => Show(placementId, null);
        public static void Show(string placementId, ShowOptions options)
        {
            showingFrame = Time.frameCount;
            shown.Add(placementId);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
