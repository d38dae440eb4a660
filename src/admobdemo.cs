/*
 * Sets up the AdMob plugin singleton in Start, subscribes logging handlers for banner,
 * interstitial, rewarded video and native banner events, and drives ad display from OnGUI. Other
 * classes set the static adinst flag to request one interstitial. OnGUI then shows it if it is
 * ready, or asks for a load, and onInterstitialEvent shows it when the load reports onAdLoaded
 * while the flag is still set. The banner is requested once, on the first OnGUI pass after Start.
 */
using UnityEngine;
using admob;

public class admobdemo : MonoBehaviour
{
	bool adbanner;												//宣告bool值，方便在後面加以判斷是否符合以下條件選項
	/// <summary>
	/// Each path that shows an interstitial clears this flag, so one request leads to at most one
	/// shown ad.
	/// </summary>
	public static bool adinst;									//宣告廣告方式#1，static使所有檔案均可運行再調用admobdemo.adinst結果
	Admob ad;													//admob.cs，變數

    void Start()
    {
		
		initAdmob ();
		adbanner = true;										//原設定為真，直到切換選擇條件不同為止。
		adinst = false;											//為了讓遊戲的click及click_time使用。

    }

    void Update()
    {

    }

	/// <summary>
	/// Start calls this before any OnGUI pass, so ad is already set when OnGUI reads it.
	/// </summary>
	void initAdmob() {											//初始化結果判定

		ad = Admob.Instance();
		ad.bannerEventHandler += onBannerEvent;				//廣告處理模式
		ad.interstitialEventHandler += onInterstitialEvent;
		ad.rewardedVideoEventHandler += onRewardedVideoEvent;
		ad.nativeBannerEventHandler += onNativeBannerEvent;
		ad.initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		ad.setGender (AdmobGender.MALE);
	   
	}

	void OnGUI()
	{
		if (adinst)						//加入條件 ...
		{
			if(ad.isInterstitialReady()) {					//廣告型態#2	
				ad.showInterstitial();						//程式碼必須連續不能打斷。
				Debug.Log("showinterstitial");
				adinst = false;
			}else {
				// Until an interstitial is ready, this branch runs on every OnGUI pass. Whichever
				// of this loop or the onAdLoaded handler sees the ready ad first shows it and
				// clears adinst.
				ad.loadInterstitial();
				Debug.Log("loadinterstitial");
			}

		}

		// adbanner is set true in Start and cleared right after the request, so the banner is
		// requested once per Start.
		if (adbanner){												//adbanner已經轉換為false則無法進入此新加入的if statement
			Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");		//3.廣告型態#3
																																//大小，位置，距離，名稱
			adbanner = false;
		}
	
	}

	/// <summary>
	/// Requiring adinst here means an ad that finishes loading after the request was cleared is not
	/// shown.
	/// </summary>
	void onInterstitialEvent(string eventName, string msg) {		//廣告事件#2函數
		
		Debug.Log("handler onAdmobEvent---" + eventName + "   " + msg);

		// when interstitial ad is ready to show, show it!
		if (eventName == AdmobEvent.onAdLoaded && adinst)
		{
			Admob.Instance().showInterstitial();
			adinst = false;
		}
	}

	void onBannerEvent(string eventName, string msg) {			//廣告事件#1函數

		Debug.Log("handler onAdmobBannerEvent---" + eventName + "   " + msg);

	}

	void onRewardedVideoEvent(string eventName, string msg) {

		Debug.Log("handler onRewardedVideoEvent---" + eventName + "  rewarded: " + msg);

	}

	void onNativeBannerEvent(string eventName, string msg) {

		Debug.Log("handler onAdmobNativeBannerEvent---" + eventName + "   " + msg);
	}

}
