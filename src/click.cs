using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts taps for one round; the first tap also starts the clock.
/// </summary>
public class click : MonoBehaviour {

	public GameObject Click_Num;
	public float timeleft;							//寫浮點數
	public static int c_num=0;						//為了讓jiesuan進行分數結果算判斷輸出文字，所以寫成static；
	public GameObject shopbutton;					//因為直接抓不到TOOGLE物件

	// Use this for initialization
	void Start () {
		// The round clock in click_time only runs while timeScale is 1, so pausing here keeps the
		// ten seconds from starting before the first tap.
		Time.timeScale = 0;							//選TOOGLE時間先暫停，得開始按下BUTTON開始zero是暫停
		c_num = 0;									//再次使用時，分數也會歸零

		Input.multiTouchEnabled = false;			//警告防範No Touchscreen found错误
	}
	
	// Update is called once per frame
	void Update () {
		// Copied each frame so taps stop counting once the time reaches 0 or below.
		timeleft = click_time.maxtime;				//預設維maxtime為10秒
	}

	public void Onclick()
	{
		if (timeleft > 0) {								//遊戲中(原為10秒)
			Time.timeScale = 1;							//按了後將時間改為1倍速
			c_num += 1;									//把上面的數字+1
			// Gems earned equal the tap count, e.g. 85 taps give 85 gems before any reward
			// multiplier.
			jiesuan.addgem = c_num;						//配合結算界面做轉換用的寶石(原值default為0，若不加上則結算界面會是0)
			Click_Num.gameObject.GetComponent<Text>().text = c_num.ToString();	//確認按了後再將數字更換到介面上面
			shopbutton.SetActive (false);				//開始後選TOOGLE按鈕隱藏，等到下次遊戲結束再繼續選
		}
	}
}
