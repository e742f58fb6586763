// Stands in for the Unity engine (see README.md): time, waits, logging, keys, scenes and prefs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// The scaled length of the current frame.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;
	}

	/// <summary>
	/// A coroutine that yields this goes on once that many seconds of scaled time have passed.
	/// </summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum KeyCode
	{
		E = 101,
		F = 102
	}

	public static class Input
	{
		/// <summary>
		/// True while the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key)
		{
			return Engine.held.Contains(key);
		}
	}

	/// <summary>
	/// A scene load under way; a coroutine that yields it goes on once it is done.
	/// </summary>
	public class AsyncOperation
	{
		internal readonly string levelName;

		internal AsyncOperation(string levelName)
		{
			this.levelName = levelName;
		}

		public float progress { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The load is done at the next frame.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return Engine.loading = new AsyncOperation(levelName);
		}
	}

	/// <summary>
	/// Saved settings, kept in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}
}
