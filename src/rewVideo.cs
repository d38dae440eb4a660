using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Offers a rewarded video that multiplies the round's gems.
/// </summary>
public class rewVideo : MonoBehaviour {

	public GameObject videobt;

	// Use this for initialization
	public void Start () {
		jiesuan.rewshow = 100;													//因為不同!
	}

	// Update is called once per frame
	public void Update () {

		// Only turns the button on; hiding happens when the ad is shown.
		if (Advertisement.IsReady("rewardedVideo") && jiesuan.rewshow > 100) {	// 在準備好的狀態下，且jiesuan.s連續次數結果大於100
			videobt.SetActive (true);
		}
	}

	// Implement a function for showing a rewarded video ad:

	public void ShowRewardedAd() {											//按鍵所使用的內建函數
		if (Advertisement.IsReady("rewardedVideo")) {
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			Advertisement.Show("rewardedVideo", options);
			// Counter and button are reset when showing starts, so skipped or failed ads also use
			// up the offer.
			jiesuan.rewshow = 0;												//按鈕出現一次之後，要隱藏下次再連續100下才會出現。
			videobt.SetActive (false);
			admobdemo.adinst = false;
		}
	}


	private void HandleShowResult(ShowResult result) {

		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			// Tenfold gems, e.g. 85 becomes 850; it takes effect only if finished before chonglai
			// adds addgem.
			jiesuan.addgem *= 10;
			jiesuan.rewshow = 0;
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
		
	}
}
