// Stand-in for Unity 4's static services (not Unity itself): application, time, input, screen,
// log, preferences kept in memory, and the math the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		// This is the player, not the editor.
		public static bool isEditor { get { return false; } }

		public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		// Scenes are not written: the load is recorded and every object not kept by
		// DontDestroyOnLoad is removed at the frame's end.
		public static void LoadLevel (string name) { Player.Load (name); }

		// Recorded; nothing is opened.
		public static void OpenURL (string url) { Player.urls.Add (url); }

		public static void Quit () { Player.quit = true; }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;

		public static float deltaTime { get { return Player.step * timeScale; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown (KeyCode key) { return Player.key == key; }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 800;

		internal static int height = 480;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value) { values [key] = value; }

		public static string GetString (string key, string defaultValue = "")
		{
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}
	}

	public static class Mathf
	{
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// The upper bound is excluded.
		public static int Range (int min, int max) { return random.Next (min, max); }
	}
}
