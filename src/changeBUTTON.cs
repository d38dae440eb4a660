/*
 * Runs the shop and the skin choice for the main button. Start hides the buy button of every skin
 * whose unlock key in PlayerPrefs is 1. It then restores the selected toggle from the float key
 * whichbutton, falling back to toggle 1, and loads the saved gem balance. Each frame, Update
 * applies the sprite pair of each toggle that is on and writes that toggle's index back to
 * whichbutton. The bttog methods spend gems on a skin and save both the new balance and the unlock
 * flag. The static gem is shared with click_time, which displays it, and with jiesuan, which adds
 * round rewards to it.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class changeBUTTON : MonoBehaviour {

	/// <summary>
	/// Its Image and Button receive the chosen skin's sprites in Update.
	/// </summary>
	public GameObject button;						//抓取物件button
	public GameObject shop;							// 抓shop這個Game Object
	private Sprite img;								//宣告Sprite variable
	/// <summary>
	/// Loaded from the gem key in Start and saved back after every purchase here and in
	/// jiesuan.chonglai, so the stored balance follows this field.
	/// </summary>
	public static int gem;							//宣告寶石可用金額 為了要可以從分數結算界面中傳引數所以設成static public
	//做成所有的togglebutton
	public Toggle tog1;
	public Toggle tog2;
	public Toggle tog3;
	public Toggle tog4;
	public Toggle tog5;
	public Toggle tog6;
	public Toggle tog7;
	public Toggle tog8;

	//宣告價錢不能用const因為要unity介面去做輸入
	public int tog1price;
	/// <summary>
	/// Set in the inspector; each bttog method compares gem against the price with the same number.
	/// </summary>
	public int tog2price;
	public int tog3price;
	public int tog4price;
	public int tog5price;
	public int tog6price;
	public int tog7price;
	public int tog8price;

	/// <summary>
	/// Each of these buy buttons is hidden once its unlock key is saved as 1, both in Start and
	/// right after a purchase.
	/// </summary>
	public GameObject buttontog01;		//取得物件
	public GameObject buttontog02;
	public GameObject buttontog03;
	public GameObject buttontog04;
	public GameObject buttontog05;
	public GameObject buttontog06;
	public GameObject buttontog07;
	public GameObject buttontog08;



	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt reads a missing key as 0, so on a first run every buy button stays
		// visible.
		if (PlayerPrefs.GetInt ("unlock01") == 1)	//如果已經為1則下次執行時就不要有按鈕(避免鎖住檢查不到)
		{
			buttontog01.SetActive (false);			//false隱藏
		}
		if (PlayerPrefs.GetInt ("unlock02") == 1)
		{
			buttontog02.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock03") == 1)
		{
			buttontog03.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock04") == 1)
		{
			buttontog04.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock05") == 1)
		{
			buttontog05.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock06") == 1)
		{
			buttontog06.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock07") == 1)
		{
			buttontog07.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("unlock08") == 1)
		{
			buttontog08.SetActive (false);
		}
			
		// Turning tog1 on first keeps skin 1 selected when whichbutton is missing, which GetFloat
		// reads as 0, or holds a value outside 1 to 8. Each matching branch below turns tog1 off
		// again; for example, a stored 3 turns tog3 on and tog1 off.
		tog1.isOn = true;							//輸入預設toogle值第1項

		// Update saves whichbutton as a float, so it is compared against float literals here.
		if (PlayerPrefs.GetFloat("whichbutton") == 1f)
		{
			tog1.isOn = true;							//若有再次進入此遊戲，就會抓取onvalueChange : 1，進而做是否之判定
		}
		if (PlayerPrefs.GetFloat("whichbutton") == 2f)
		{
			tog2.isOn = true;
			tog1.isOn = false;
		}
		if (PlayerPrefs.GetFloat("whichbutton") == 3f)
		{
			tog3.isOn = true;
			tog1.isOn = false;
		}
		if (PlayerPrefs.GetFloat("whichbutton") == 4f)
		{
			tog4.isOn = true;
			tog1.isOn = false;	
		}
		if (PlayerPrefs.GetFloat("whichbutton") == 5f)
		{
			tog5.isOn = true;
			tog1.isOn = false;
		}
		if (PlayerPrefs.GetFloat("whichbutton") == 6f)
		{
			tog6.isOn = true;
			tog1.isOn = false;
		}
		if (PlayerPrefs.GetFloat("whichbutton") == 7f)
		{
			tog7.isOn = true;
			tog1.isOn = false;
		}
		if (PlayerPrefs.GetFloat("whichbutton") == 8f)
		{
			tog8.isOn = true;
			tog1.isOn = false;
		}
		// A missing key reads as 0, so a new player starts with no gems.
		gem = PlayerPrefs.GetInt ("gem");				//原存有的寶石金額
	}
	// Update is called once per frame
	void Update () {
		// The blocks run in order, and each toggle that is on overwrites the sprites and the saved
		// index. If several are on, the last one wins: with tog2 and tog5 on, the panda sprites
		// are applied and 5 is saved.
		if (tog1.isOn) {
			//利用api去調用圖片
			button.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/button_up");		//利用Resources.Load來載入圖片
			// A new SpriteState leaves the highlighted and disabled sprites unset, so only the
			// pressed look changes.
			SpriteState sprs = new SpriteState ();
			sprs.pressedSprite = Resources.Load<Sprite> ("Sprites/button_down");			//(Sprites 大小寫都要跟檔案同)
			button.GetComponent<Button>().spriteState = sprs;
			// Saving every frame lets the choice survive a restart, because Start reads it back.
			PlayerPrefs.SetFloat ("whichbutton", 1);				//設定值為1(當1下被設定時即記憶體擷取1)
		}
		if (tog2.isOn) {
			button.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/button001");		//利用Resources.Load來載入圖片
			SpriteState sprs = new SpriteState ();
			sprs.pressedSprite = Resources.Load<Sprite> ("Sprites/button002");			//(Sprites 大小寫都要跟檔案同)
			button.GetComponent<Button>().spriteState = sprs;
			PlayerPrefs.SetFloat ("whichbutton", 2);
		}
		if (tog3.isOn) {
			button.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/heart");		
			SpriteState sprs = new SpriteState ();
			sprs.pressedSprite = Resources.Load<Sprite> ("Sprites/heart2");			//(Sprites 大小寫都要跟檔案同)
			button.GetComponent<Button>().spriteState = sprs;
			PlayerPrefs.SetFloat ("whichbutton", 3);
		}
		if (tog4.isOn) {
			button.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/vecto_up");		
			SpriteState sprs = new SpriteState ();
			sprs.pressedSprite = Resources.Load<Sprite> ("Sprites/vecto_down");			//(Sprites 大小寫都要跟檔案同)
			button.GetComponent<Button>().spriteState = sprs;
			PlayerPrefs.SetFloat ("whichbutton", 4);
		}

		if (tog5.isOn) {
			button.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/panda_01");		
			SpriteState sprs = new SpriteState ();
			sprs.pressedSprite = Resources.Load<Sprite> ("Sprites/panda_09");			//(Sprites 大小寫都要跟檔案同)
			button.GetComponent<Button>().spriteState = sprs;
			PlayerPrefs.SetFloat ("whichbutton", 5);
		}
		if (tog6.isOn) {
			button.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/Mario1UP");		
			SpriteState sprs = new SpriteState ();
			sprs.pressedSprite = Resources.Load<Sprite> ("Sprites/Mario2UP");			//(Sprites 大小寫都要跟檔案同)
			button.GetComponent<Button>().spriteState = sprs;
			PlayerPrefs.SetFloat ("whichbutton", 6);
		}
		if (tog7.isOn) {
			button.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/shizi01");		
			SpriteState sprs = new SpriteState ();
			sprs.pressedSprite = Resources.Load<Sprite> ("Sprites/shizi02");		
			button.GetComponent<Button>().spriteState = sprs;
			PlayerPrefs.SetFloat ("whichbutton", 7);
		}
		if (tog8.isOn) {
			button.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprites/Ironman02");		
			SpriteState sprs = new SpriteState ();
			sprs.pressedSprite = Resources.Load<Sprite> ("Sprites/Ironman01");			
			button.GetComponent<Button>().spriteState = sprs;
			PlayerPrefs.SetFloat ("whichbutton", 8);
		}
	}

	//					UI Button設定onclick()
	public void shopin()
	{
		// shopin and shopout show and hide the shop panel and take no other action.
		shop.SetActive (true);								//SetActive為有啟動
	}
	public void shopout()
	{
		shop.SetActive (false);								//SetActive(false)為隱藏
	}

	//買TOOGLE

	public void bttog01()
	{
		// The check uses greater-or-equal, so an exact balance is enough. With gem 50 and price
		// 50, gem drops to 0 and the skin unlocks; with 49 nothing changes.
		if (gem >= tog1price) {								//條件式 (若現有寶石大於等於價錢)
			gem -= tog1price;								//扣除宣告變數
			// Start reloads gem from this key, so saving here keeps the spent amount from coming
			// back on the next run.
			PlayerPrefs.SetInt ("gem", gem);				//原存有寶石金額=扣除後的金額
			buttontog01.SetActive (false);					//唯一一次消失
			// Start reads this flag to keep the buy button hidden on later runs.
			PlayerPrefs.SetInt ("unlock01", 1);				//存檔saveing用不影響遊戲位置，讓下次切換選項能夠抓得到有此項目。
		}
	}
	public void bttog02()
	{
		if (gem >= tog2price) {
			gem -= tog2price;
			PlayerPrefs.SetInt ("gem", gem);
			buttontog02.SetActive (false);
			PlayerPrefs.SetInt ("unlock02", 1);
		}
	}
	public void bttog03()
	{
		if (gem >= tog3price) {
			gem -= tog3price;
			PlayerPrefs.SetInt ("gem", gem);
			buttontog03.SetActive (false);
			PlayerPrefs.SetInt ("unlock03", 1);
		}
	}
	public void bttog04()
	{
		if (gem >= tog4price) {
			gem -= tog4price;
			PlayerPrefs.SetInt ("gem", gem);
			buttontog04.SetActive (false);
			PlayerPrefs.SetInt ("unlock04", 1);
		}
	}
	public void bttog05()
	{
		if (gem >= tog5price) {
			gem -= tog5price;
			PlayerPrefs.SetInt ("gem", gem);
			buttontog05.SetActive (false);
			PlayerPrefs.SetInt ("unlock05", 1);
		}
	}
	public void bttog06()
	{
		if (gem >= tog6price) {
			gem -= tog6price;
			PlayerPrefs.SetInt ("gem", gem);
			buttontog06.SetActive (false);
			PlayerPrefs.SetInt ("unlock06", 1);
		}
	}
	public void bttog07()
	{
		if (gem >= tog7price) {
			gem -= tog7price;
			PlayerPrefs.SetInt ("gem", gem);
			buttontog07.SetActive (false);
			PlayerPrefs.SetInt ("unlock07", 1);
		}
	}
	public void bttog08()
	{
		if (gem >= tog8price) {
			gem -= tog8price;
			PlayerPrefs.SetInt ("gem", gem);
			buttontog08.SetActive (false);
			PlayerPrefs.SetInt ("unlock08", 1);
		}
	}


}
