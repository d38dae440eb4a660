// Stand-in for the AdMob plugin (namespace admob): no ad network; showing a banner or an
// interstitial writes a line to standard output, and loading makes one interstitial ready at once.
using System;

namespace admob
{
	public delegate void AdmobEventHandler (string eventName, string msg);

	public class Admob
	{
		static Admob instance;
		public AdmobEventHandler bannerEventHandler;
		public AdmobEventHandler interstitialEventHandler;
		public AdmobEventHandler rewardedVideoEventHandler;
		public AdmobEventHandler nativeBannerEventHandler;
		bool interstitialReady;

		public static Admob Instance ()
		{
			if (instance == null)
				instance = new Admob ();
			return instance;
		}

		public void initAdmob (string bannerID, string interstitialID) {}

		public void setGender (int gender) {}

		public void showBannerRelative (AdSize size, int position, int marginY, string instanceName)
		{
			Console.WriteLine ("[banner ad] " + instanceName + " " + size.name + " at the top");
		}

		/// <summary>
		/// Here the interstitial is ready, and onAdLoaded has fired, before this returns, with no
		/// request sent; AdMob itself loads over the network and reports later.
		/// </summary>
		public void loadInterstitial ()
		{
			interstitialReady = true;
			if (interstitialEventHandler != null)
				interstitialEventHandler (AdmobEvent.onAdLoaded, "");
		}

		public bool isInterstitialReady ()
		{
			return interstitialReady;
		}

		public void showInterstitial ()
		{
			if (!interstitialReady)
				return;
			interstitialReady = false;
			Console.WriteLine ("[interstitial ad] shown");
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize { name = "SmartBanner" };
		public string name;
	}

	public static class AdPosition
	{
		public const int TOP_CENTER = 2;
	}

	public static class AdmobGender
	{
		public const int MALE = 1;
	}

	public static class AdmobEvent
	{
		public const string onAdLoaded = "onAdLoaded";
	}
}
