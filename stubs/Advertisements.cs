// Stand-in for Unity Ads (UnityEngine.Advertisements): a video is always ready, and showing one
// writes a line to standard output and reports it watched to the end.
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
		public static bool IsReady (string placementId)
		{
			return true;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("[video ad] " + placementId + " shown to the end");
			options.resultCallback (ShowResult.Finished);
		}
	}
}
