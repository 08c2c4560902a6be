// Stand-in for Unity's services: PlayerPrefs (kept in the data folder), Application (scene loading
// handed to the host), Screen, Input (set by the host for one frame), Camera and Debug.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}
		static Store store;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }
		static Store Data { get { if (store == null) Load(); return store; } }

		internal static void Load()
		{
			store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
		}
		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Data)); }

		public static int GetInt(string key, int defaultValue = 0) { return Data.ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return Data.floats.TryGetValue(key, out float v) ? v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Data.strings.TryGetValue(key, out string v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Data.ints[key] = value; Save(); }
		public static void SetFloat(string key, float value) { Data.floats[key] = value; Save(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>The data folder: GAME_DATA_DIR, else save/ in the working directory.</summary>
		public static string persistentDataPath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				dir = string.IsNullOrEmpty(dir) ? Path.Combine(Directory.GetCurrentDirectory(), "save") : dir;
				Directory.CreateDirectory(dir);
				return dir;
			}
		}
		public static void LoadLevel(string name) { Runtime.RequestLevel(name); }
		public static void Quit() { Runtime.QuitRequested = true; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static bool mouseDown;
		public static Vector3 mousePosition { get; private set; }

		/// <summary>The host's part: a key down for the next frame.</summary>
		public static void PressKey(KeyCode key) { keys.Add(key); }
		/// <summary>The host's part: the mouse button down at a point for the next frame.</summary>
		public static void PressMouse(Vector3 point) { mouseDown = true; mousePosition = point; }
		internal static void Clear() { keys.Clear(); mouseDown = false; }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	/// <summary>A camera whose screen, viewport and world points are the same points.</summary>
	public class Camera : Behaviour
	{
		static Camera mainCamera;
		public static Camera main { get { return mainCamera ? mainCamera : (mainCamera = new GameObject("Main Camera").AddComponent<Camera>()); } }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
		public Vector3 WorldToViewportPoint(Vector3 position) { return position; }
		public Vector3 ViewportToWorldPoint(Vector3 position) { return position; }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
	}

	public static class Debug
	{
		/// <summary>Where the log goes: standard output, unless the host collects it.</summary>
		public static Action<string> Sink = Console.WriteLine;
		public static void Log(object message) { Sink(message + ""); }
		public static void LogError(object message) { Sink("Error: " + message); }
		public static void LogException(Exception e) { Sink("Error: " + e); }
	}
}
