using UnityEngine;
using UnityEngine.UI;
using admob;

/// <summary>
/// Runs the round timer, ends the round and requests one interstitial per round.
/// </summary>
public class click_time : MonoBehaviour {

	public GameObject timetext;
	public static float maxtime;									//因為jiesuan.cs要抓值所以寫成static
	public GameObject jiesuan;
	public static bool adshow;
	public GameObject allGEMtext;									//因為介面上有顯示自己原本擁有的寶石，跟可用寶石數有連結
	public GameObject helptext;


	// Use this for initialization
	void Start () {
		maxtime = 10f;												//花式點擊時間,轉型成float之後，不使用double(雙傾小)以節省空間執行效能
		this.jiesuan.SetActive (false);								//玩遊戲的中途結算先隱藏介面。
		helptext.GetComponent<Text>().text = "1.點擊界面中的按鈕開始倒計時。\n 2.在10秒內快速的點擊按鈕紀錄點擊次數。\n 3.挑戰自己的點擊手速都的極限。";				//遊戲說明
		adshow = true;												//選擇要輸出廣告
	}
	
	// Update is called once per frame
	void Update () {
		// Time.deltaTime is already 0 while paused; the explicit check ties the countdown to the
		// round being started.
		if (Time.timeScale == 1) {
			maxtime -= Time.deltaTime;								//核心時間引擎計時器
		}
		timetext.gameObject.GetComponent<Text> ().text = "Time \n" + maxtime.ToString("f2") + "  s"; 	//Time+時間，maxtime.ToString("f2")到兩位數小數點，介面上顯示Time /時間 / s(秒)
		// Once reached this block repeats every frame; adshow makes the ad request fire only once
		// until chonglai resets it.
		if (maxtime <= 0) {											//<=0的判斷式，設成這樣是為了防範maxtime剩0.001...秒
			Time.timeScale = 0;										//歸零
			timetext.gameObject.GetComponent<Text> ().text = "Time   0  s";//預防數字跳動所以還是固定數字
			if (adshow == true)										//等於符號最好兩個"=="，不然無法執行預期結果。
			{
				admobdemo.adinst = true;							//開啟廣告模式
				adshow = false;										//保留廣告的結果直到玩家點下重新開始按鈕。
			}
			this.jiesuan.SetActive (true);							//分數結算介面顯示出來
		}
		allGEMtext.GetComponent<Text> ().text = changeBUTTON.gem.ToString();//顯示可用寶石平，gem為TOOGLE所抓到原本擁有的寶石值
	}
}
