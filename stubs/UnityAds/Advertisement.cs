// Stand-in for the Unity Ads video service: there are no ads here, so each video it is asked to
// show is taken as watched to the end at once.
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
		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Ad: video " + placementId + " watched to the end");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
