// Stand-in for the Unity engine (UnityEngine): only the members the scripts in src/ and the host in
// example/ use. The host builds the scene and runs the frame loop; nothing here renders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour {}

	public class GameObject : Object
	{
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get; private set; } = true;

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}
	}

	public class Sprite : Object {}

	public static class Time
	{
		public static float timeScale = 1;
		public static float unscaledDeltaTime;				//the host sets each frame's time
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	/// <summary>
	/// Kept in a file in the working directory, so the values survive a restart as the engine's do.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, string> prefs = File.Exists (file)
			? File.ReadAllLines (file).Select (line => line.Split ('=')).ToDictionary (pair => pair[0], pair => pair[1])
			: new Dictionary<string, string> ();

		public static int GetInt (string key)
		{
			prefs.TryGetValue (key, out string text);
			int.TryParse (text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value);
			return value;
		}

		public static float GetFloat (string key)
		{
			prefs.TryGetValue (key, out string text);
			float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			set (key, value.ToString (CultureInfo.InvariantCulture));
		}

		public static void SetFloat (string key, float value)
		{
			set (key, value.ToString (CultureInfo.InvariantCulture));
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
			save ();
		}

		static void set (string key, string value)
		{
			if (prefs.TryGetValue (key, out string old) && old == value)
				return;											//changeBUTTON rewrites "whichbutton" every frame
			prefs[key] = value;
			save ();
		}

		static void save ()
		{
			File.WriteAllLines (file, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Input
	{
		public static bool multiTouchEnabled;
	}

	/// <summary>
	/// Writes to standard error; standard output is the screen.
	/// </summary>
	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The asset at Resources/path.png beside the program, named after its file, or null where there is none.
		/// </summary>
		public static T Load<T> (string path) where T : Object, new ()
		{
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new T { name = Path.GetFileName (path) };
		}
	}
}
