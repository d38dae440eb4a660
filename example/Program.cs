// The host: plays the engine's part. It builds in code the scene the scripts in src/ expect, runs
// the engine's frame loop at 50 frames a second and turns commands typed on standard input into
// the clicks a player makes. After each command it prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Program constructor builds the scene in code and wires each script's fields by hand, as the
/// editor would.
/// </summary>
public class Program
{
	/// <summary>
	/// Printed for an empty line, more than two words, a second word that is not a number, or an
	/// unknown command.
	/// </summary>
	const string commands = "commands: tap N, wait S, ok, shop, close, buy N (1-8), skin N (1-8), restart, video";
	/// <summary>
	/// Every object made through add, in creation order; screen prints the shown ones in this
	/// order.
	/// </summary>
	List<GameObject> scene = new List<GameObject> ();
	/// <summary>
	/// Each object's parent panel, or null for a top-level one; shown walks up this chain and
	/// screen indents the children.
	/// </summary>
	Dictionary<GameObject, GameObject> panels = new Dictionary<GameObject, GameObject> ();
	List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
	/// <summary>
	/// Only scripts whose Start has run get Update and OnGUI.
	/// </summary>
	HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
	Dictionary<string, (GameObject button, Action onclick)> clicks = new Dictionary<string, (GameObject, Action)> ();
	/// <summary>
	/// tog1 to tog8 in order, so skin N uses index N - 1.
	/// </summary>
	List<Toggle> toggles = new List<Toggle> ();

	public static void Main ()
	{
		Program game = new Program ();
		Console.Write (game.screen ());
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.Write (game.run (line));
	}

	public Program ()
	{
		// Each frame stands for 1/50 s of game time, and each accepted click runs one.
		Time.unscaledDeltaTime = 1 / 50f;
		GameObject manager = add ("GameManager", null);
		script<admobdemo> (manager);
		click_time clock = script<click_time> (manager);
		changeBUTTON shop = script<changeBUTTON> (manager);
		rewVideo video = script<rewVideo> (manager);

		shop.button = add ("button", null);
		shop.button.AddComponent<Image> ();
		click tap = script<click> (shop.button);
		clickable ("tap", shop.button, tap.Onclick);
		tap.Click_Num = text ("Click_Num", null, "0");
		clock.timetext = text ("timetext", null, "");
		clock.allGEMtext = text ("allGEMtext", null, "");

		GameObject help = add ("help", null);
		helpoff ok = script<helpoff> (help);
		ok.help = help;
		clock.helptext = text ("helptext", help, "");
		clickable ("ok", add ("okbutton", help), ok.clickOK);

		tap.shopbutton = add ("shopbutton", null);
		clickable ("shop", tap.shopbutton, shop.shopin);
		shop.shop = add ("shop", null);
		// While the shop is inactive, shown hides every object whose panel is the shop.
		shop.shop.SetActive (false);
		for (int i = 1; i <= 8; i++) {
			// tog1 costs 0 gems, tog4 300 and tog8 700.
			int price = (i - 1) * 100;
			Toggle toggle = add ("tog" + i, shop.shop).AddComponent<Toggle> ();
			toggles.Add (toggle);
			GameObject buy = text ("buttontog0" + i, shop.shop, price + " gems");
			// The shop's fields are found by exact name (tog4, tog4price and buttontog04 for i =
			// 4), as are its methods bttog01 to bttog08; a missing one makes construction throw.
			set (shop, "tog" + i, toggle);
			set (shop, "tog" + i + "price", price);
			set (shop, "buttontog0" + i, buy);
			clickable ("buy " + i, buy, (Action) Delegate.CreateDelegate (typeof (Action), shop, "bttog0" + i));
		}
		clickable ("close", add ("close", shop.shop), shop.shopout);

		GameObject panel = add ("jiesuan", null);
		jiesuan result = script<jiesuan> (panel);
		result.jiesuanui = clock.jiesuan = panel;
		result.Click_Num = tap.Click_Num;
		result.shopbutton = tap.shopbutton;
		result.jiesuantext = text ("jiesuantext", panel, "");
		result.gemText = text ("gemText", panel, "");
		clickable ("restart", add ("restart", panel), result.chonglai);
		result.videobt = video.videobt = add ("videobt", panel);
		video.videobt.SetActive (false);
		clickable ("video", video.videobt, video.ShowRewardedAd);
		// Runs one frame before the first screen, so scripts on shown objects have had Start and
		// one Update.
		frame ();
	}

	GameObject add (string name, GameObject panel)
	{
		GameObject go = new GameObject (name);
		scene.Add (go);
		panels[go] = panel;
		return go;
	}

	GameObject text (string name, GameObject panel, string text)
	{
		GameObject go = add (name, panel);
		go.AddComponent<Text> ().text = text;
		return go;
	}

	T script<T> (GameObject go) where T : MonoBehaviour, new ()
	{
		T script = go.AddComponent<T> ();
		scripts.Add (script);
		return script;
	}

	void clickable (string command, GameObject go, Action onclick)
	{
		// The Button makes screen mark the object [button]; a second registration under the same
		// command replaces the first.
		go.AddComponent<Button> ();
		clicks[command] = (go, onclick);
	}

	// The editor fills the numbered fields by name; so does the host.
	static void set (object target, string field, object value)
	{
		// The field must be public: GetField(name) finds no other kind, and SetValue on its null
		// result throws.
		target.GetType ().GetField (field).SetValue (target, value);
	}

	bool shown (GameObject go)
	{
		// An object is shown only when it and every panel above it are active, and null ends the
		// chain; tog3 stays hidden while the shop is inactive, though its own activeSelf is true.
		return go == null || go.activeSelf && shown (panels[go]);
	}

	// One frame: Start once before a script's first Update, then Update, then OnGUI, for scripts on shown objects.
	void frame ()
	{
		// Each pass covers all scripts, so every Start of a frame runs before any Update;
		// started.Add is true only once per script, so a script on a hidden object gets Start on
		// its first shown frame. A script lacking the method is skipped.
		foreach (string method in new[] { "Start", "Update", "OnGUI" })
			foreach (MonoBehaviour script in scripts)
				if (shown (script.gameObject) && (method == "Start" ? started.Add (script) : started.Contains (script)))
					script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, null);
	}

	string click (string command)
	{
		(GameObject button, Action onclick) = clicks[command];
		// A hidden button refuses the click, and no frame runs.
		if (!shown (button))
			return button.name + " isn't on screen\n";
		onclick ();
		frame ();
		return "";
	}

	// The scene's toggle group: one toggle on. A shown buy button lies over its toggle.
	string skin (int n)
	{
		GameObject buy = clicks["buy " + n].button;
		// A hidden toggle refuses the pick first, then a shown buy button lying over it.
		if (!shown (toggles[n - 1].gameObject))
			return "tog" + n + " isn't on screen\n";
		if (shown (buy))
			return buy.name + " lies over tog" + n + "\n";
		// Exactly one toggle ends up on.
		foreach (Toggle toggle in toggles)
			toggle.isOn = toggle == toggles[n - 1];
		frame ();
		return "";
	}

	public string run (string line)
	{
		// A null separator splits on white space, so " tap  3 " gives tap and 3, and the key "tap
		// 3".
		string[] words = line.Split ((char[]) null, StringSplitOptions.RemoveEmptyEntries);
		string key = string.Join (" ", words);
		// With no second word, number stays 1: tap taps once and wait waits 50 frames.
		double number = 1;
		if (words.Length == 0 || words.Length > 2 || words.Length == 2 && !double.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			return commands + "\n";
		string said = "";
		// tap repeats while i < number, so tap 2.5 taps three times, and it stops at the first
		// refusal. wait runs Math.Round(number * 50) frames, for example one for wait 0.02. skin N
		// needs a "buy N" command, so skin 9 falls through to the help text.
		if (words[0] == "tap")
			for (int i = 0; i < number && said == ""; i++)
				said = click ("tap");
		else if (words[0] == "wait")
			for (int i = 0; i < Math.Round (number * 50); i++)
				frame ();
		else if (words[0] == "skin" && clicks.ContainsKey ("buy " + number))
			said = skin ((int) number);
		else if (clicks.ContainsKey (key))
			said = click (key);
		else
			return commands + "\n";
		return said + screen ();
	}

	public string screen ()
	{
		// Each shown object gets one line in creation order, with children indented two spaces and
		// line breaks in texts written as backslash n.
		StringBuilder screen = new StringBuilder ("----\n");
		foreach (GameObject go in scene.Where (shown)) {
			Text label = go.GetComponent<Text> ();
			Toggle toggle = go.GetComponent<Toggle> ();
			// The sprite part reads the Button on the same object; the only Image here is on the
			// tap button, which clickable gave a Button.
			Image image = go.GetComponent<Image> ();
			Button button = go.GetComponent<Button> ();
			screen.Append (panels[go] == null ? "" : "  ").Append (go.name);
			if (label != null)
				screen.Append (" \"" + label.text.Replace ("\n", "\\n") + "\"");
			if (toggle != null)
				screen.Append (toggle.isOn ? " on" : " off");
			if (image != null)
				screen.Append (" sprite " + (image.sprite?.name ?? "none") + ", pressed " + (button.spriteState.pressedSprite?.name ?? "none"));
			if (button != null)
				screen.Append (" [button]");
			screen.AppendLine ();
		}
		return screen.ToString ();
	}
}
