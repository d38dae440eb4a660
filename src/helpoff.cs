using UnityEngine;

/// <summary>
/// Closes the help panel.
/// </summary>
public class helpoff : MonoBehaviour {

	public GameObject help;										//遊戲說明的物件
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickOK()										//物件 SetActive 隱藏
	{
		help.SetActive (false);
	}



}
