// Stand-in for the Unity engine (not Unity's code): time, screen, levels, the log, saved values and
// input, as the game's scripts read them. EngineHost sets what the player would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		/// <summary>
		/// The frame's step in seconds times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 800;
	}

	public static class Application
	{
		internal static string levelToLoad;

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Asks for a level switch at the end of the frame; the last request in a frame wins.
		/// </summary>
		public static void LoadLevel (string name)
		{
			levelToLoad = name;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine (message);
		}

		/// <summary>
		/// Only the editor draws rays; nothing is drawn here.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	/// <summary>
	/// Saved values, kept in memory for the run. A missing key reads 0, or "" for text.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);

		public static int GetInt (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static string GetString (string key)
		{
			return GetString (key, "");
		}

		public static string GetString (string key, string defaultValue)
		{
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public enum KeyCode { E }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>
	/// The frame's input: the mouse in pixels from the bottom-left, keys, touches and typed text.
	/// </summary>
	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool buttonDown, button, buttonUp;
		internal static KeyCode? key;
		internal static Touch[] touches = new Touch[0];
		internal static string typed = "";

		public static Vector3 mousePosition { get { return mouse; } }
		public static bool multiTouchEnabled { get; set; }
		public static int touchCount { get { return touches.Length; } }
		public static string inputString { get { return typed; } }

		public static bool GetMouseButtonDown (int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButton (int button) { return button == 0 && Input.button; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && buttonUp; }
		public static bool GetKeyDown (KeyCode key) { return Input.key == key; }
		public static Touch GetTouch (int index) { return touches[index]; }
	}
}
