// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service: always ready, and a shown ad
// is reported as watched to the end. It is not Unity's code.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool IsReady (string placementId) { return true; }

		public static void Show () { Show ("video", null); }

		public static void Show (string placementId, ShowOptions options)
		{
			Engine.Log ("ad shown: " + placementId);
			options?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
