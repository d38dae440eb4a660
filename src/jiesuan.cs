/*
 * Drives the results panel. Each frame, Update picks a rating message from the static click.c_num,
 * embeds the text shown in Click_Num, and displays addgem, which click.Onclick sets to the click
 * count. chonglai resets the round state shared with click_time, click and admobdemo. It then adds
 * addgem to changeBUTTON.gem and saves it, and raises rewshow by a random amount that rewVideo
 * reads to decide when to offer a video.
 */
using UnityEngine;
using UnityEngine.UI;

public class jiesuan : MonoBehaviour {			//共享給所有的檔案

	public GameObject Click_Num;				//抓Text圖形用以下按幾下的的結果
	public GameObject jiesuantext;				//宣告GameObject抓text圖形改變為優劣
	public GameObject jiesuanui;				//按幾下各種顏色判定用
	public GameObject shopbutton;				//因為直接抓不到TOOGLE物件
	public GameObject gemText;					//結算獲得的寶石數量
	/// <summary>
	/// rewVideo multiplies this by 10 after a finished video, and chonglai adds it to the gem
	/// balance.
	/// </summary>
	public static int addgem;					//按幾下比對寶石數量，為了讓檔案都能夠抓到所以設成static int這是為了寶石再recycle
	/// <summary>
	/// rewVideo.Start sets this to 100 and shows its button only once it is above 100.
	/// </summary>
	public static int rewshow = 0;				//在外部宣告以供reward video來使用
	public GameObject videobt;					//在外部宣告以供reward video來使用

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log(rewshow);
		                                        //jiesuanui得結果輸出判定語句
		if (click.c_num < 60) {
			jiesuantext.GetComponent<Text> ().text = "10秒內點擊了<color=red>" + Click_Num.GetComponent<Text> ().text + "</color>次\n手速也太慢了。";							//抓取原本有的字串+按鈕次數+後續字串
		}
		if (click.c_num >= 60 && click.c_num <= 90) {
			jiesuantext.GetComponent<Text> ().text = "10秒內點擊了<color=red>" + Click_Num.GetComponent<Text> ().text + "</color>次\n速度一般般。";
		}
		if (click.c_num > 90 && click.c_num < 120) {
			jiesuantext.GetComponent<Text> ().text = "10秒內點擊了<color=red>" + Click_Num.GetComponent<Text> ().text + "</color>次\n 哎喲，不錯哦。";
		}
		if (click.c_num >= 120 && click.c_num < 150) {
			jiesuantext.GetComponent<Text> ().text = "10秒內點擊了<color=red>" + Click_Num.GetComponent<Text> ().text + "</color>次\n鵝妹子嚶，大神定有麒麟臂。";
		}
		if (click.c_num >= 150) {
			jiesuantext.GetComponent<Text> ().text = "10秒內點擊了<color=red>" + Click_Num.GetComponent<Text> ().text + "</color>次\n......閃電俠你好。";

		}

		gemText.GetComponent<Text> ().text = addgem.ToString ();				//回主畫面開始遊戲後，可供選的寶石數量

	}

	//設定onclick() shopbutton
	public void chonglai()														//介面名稱
	{
		//大致上跟SetActive一樣只改地方
		Time.timeScale = 0;
		// With maxtime back at 10 and timeScale at 0, the countdown in click_time stays frozen
		// until click.Onclick sets timeScale to 1.
		click_time.maxtime = 10;												
		click.c_num = 0;
		Click_Num.gameObject.GetComponent<Text> ().text = "0 ";
		jiesuanui.SetActive (false);
		// Clearing adinst cancels a pending interstitial, and setting adshow lets click_time
		// request a new one when the next round ends.
		admobdemo.adinst = false;
		click_time.adshow = true;
		shopbutton.SetActive (true);
		// addgem is left as it is here; click.Onclick overwrites it on the next round's first tap.
		changeBUTTON.gem += addgem;												//累加寶石至介面上＋＝
		PlayerPrefs.SetInt ("gem", changeBUTTON.gem);							//存取後再切換回首頁進行TOOGLE再次抓取時，不會是第一次抓取時的原值，以免覆寫結果
		addRewshow();
	}

	void addRewshow()
	{
		// The integer overload of Random.Range excludes its upper bound, so each restart adds 0 to
		// 99.
		rewshow += Random.Range(0, 100);
	}

}
