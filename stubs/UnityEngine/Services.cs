// Stand-in for the Unity engine (4.x API): the static services that the game's scripts call. Their
// state is set by the host (Host.cs) or by the scripts; nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A scene's contents are engine data and are not rebuilt: loading one clears the scene at the end
	/// of the frame, and an additive load adds one empty root object named after the scene.
	/// </summary>
	public static class Application
	{
		public static string loadedLevelName = string.Empty;

		public static void LoadLevel(string name)
		{
			Host.levelToLoad = name;
		}

		public static void LoadLevelAdditive(string name)
		{
			new GameObject(name);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Host.quit = true;
		}
	}

	/// <summary>
	/// What the host gives for the current frame.
	/// </summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		internal static bool mouseDown;

		internal static bool mouseHeld;

		public static bool multiTouchEnabled = true;

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static Vector3 acceleration { get; internal set; }

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}
	}

	/// <summary>
	/// Typed values kept in memory; a missing or other-typed key reads as 0, 0f or "".
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : 0f;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 1280;

		public static int height = 720;
	}

	public static class SystemInfo
	{
		/// <summary>
		/// 30 is Shader Model 3.0, as on most phones.
		/// </summary>
		public static int graphicsShaderLevel = 30;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class GUI
	{
		public static int depth;

		public static void Label(Rect position, Texture image, GUIStyle style)
		{
		}
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		private readonly int width;

		private readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color)
		{
			this.pixels[y * this.width + x] = color;
		}

		public Color GetPixel(int x, int y)
		{
			return this.pixels[y * this.width + x];
		}

		/// <summary>
		/// The engine uploads the pixels here; with nothing drawn there is nothing to upload.
		/// </summary>
		public void Apply()
		{
		}
	}
}
