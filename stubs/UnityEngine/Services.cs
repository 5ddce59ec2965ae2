// Stand-in for the Unity engine's services: Time, Input, Screen, PlayerPrefs (kept in a file),
// Debug, Application, KeyCode and SleepTimeout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Fixed step, so runs repeat exactly.</summary>
		public static float deltaTime = 1f / 30f;
		public static float time;
		/// <summary>Frames run since the program started; never reset.</summary>
		public static int frameCount;
	}

	public enum KeyCode { None, Escape, Space, R }

	/// <summary>Pointer, keys and accelerometer, set by the host between frames.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		static bool sHeld, sWasHeld, sDown, sUp;
		static KeyCode sPendingKey, sKey;

		public static void setPointer(Vector3 position, bool held) { mousePosition = position; sHeld = held; }
		public static void pressKey(KeyCode key) { sPendingKey = key; }
		internal static void reset() { sHeld = sWasHeld = sDown = sUp = false; sPendingKey = sKey = KeyCode.None; acceleration = Vector3.zero; }
		internal static void beginFrame()
		{
			sDown = sHeld && !sWasHeld;
			sUp = !sHeld && sWasHeld;
			sKey = sPendingKey;
			sPendingKey = KeyCode.None;
		}
		internal static void endFrame() { sWasHeld = sHeld; }

		public static bool GetMouseButton(int button) { return button == 0 && sHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && sDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && sUp; }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && sKey == key; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static bool isQuitting;
		public static void Quit() { isQuitting = true; Console.WriteLine("Application.Quit"); }
	}

	/// <summary>Saved settings; written to the file at path on every change when a path is set.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> sValues = new Dictionary<string, string>();
		static string sPath;

		/// <summary>Chooses the file and loads what it holds; null keeps the values in memory only.</summary>
		public static void useFile(string path)
		{
			sPath = path;
			sValues.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int i = line.IndexOf('=');
				if (i > 0) sValues[line.Substring(0, i)] = line.Substring(i + 1);
			}
		}

		public static int GetInt(string key) { string v; return sValues.TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0; }
		public static float GetFloat(string key) { string v; return sValues.TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0f; }
		public static void SetInt(string key, int value) { set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

		static void set(string key, string value)
		{
			sValues[key] = value;
			if (sPath == null) return;
			List<string> lLines = new List<string>();
			foreach (KeyValuePair<string, string> pair in sValues) lLines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(sPath, lLines);
		}
	}
}
