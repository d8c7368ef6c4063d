// Stand-in of the video ads service (not the service): ready once initialized; Show plays no video
// and reports Finished to the callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static void Initialize (string gameId, bool testMode)
		{
			Debug.Log ("[Ads] initialized for " + gameId);
			isInitialized = true;
		}
		public static bool IsReady () { return isInitialized; }
		public static bool IsReady (string placementId) { return isInitialized; }
		public static void Show (string placementId, ShowOptions options)
		{
			Debug.Log ("[Ads] video " + placementId + " shown");
			if (options != null && options.resultCallback != null) options.resultCallback (ShowResult.Finished);
		}
	}
}
