using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Lays out a scene's objects as the engine loads them, fields filled, and runs it: frames, taps and
/// what was logged.
/// </summary>
public static class Scene
{
	public const float FrameTime = 1f / 60f;

	public static readonly Vector3 Centre = new Vector3(640f, 360f, 0f);

	private static StringWriter log;

	public static string Log
	{
		get { return log.ToString(); }
	}

	/// <summary>
	/// A fresh engine with no prefs, and an empty scene with its faded main camera.
	/// </summary>
	public static void Reset()
	{
		Host.Reset();
		log = new StringWriter();
		Console.SetOut(log);
		Scene.MakeCamera();
	}

	/// <summary>
	/// Leaves the scene, keeping prefs and settings, as a later visit of a menu finds them.
	/// </summary>
	public static void Reload()
	{
		Application.LoadLevel("Reload");
		Scene.Frames(1);
		Scene.MakeCamera();
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Host.Frame(FrameTime);
		}
	}

	public static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		Host.Pointer(target, Centre, true);
		Scene.Frames(1);
		Host.Pointer(target, Centre, false);
		Scene.Frames(1);
	}

	public static GameObject Sprite(string name)
	{
		GameObject sprite = new GameObject(name);
		sprite.AddComponent<SpriteRenderer>();
		return sprite;
	}

	/// <summary>
	/// A menu whose named buttons and plain sprites are objects of those names.
	/// </summary>
	public static T Menu<T>(string buttons, string sprites) where T : MonoBehaviour, new()
	{
		T menu = new GameObject("Menu").AddComponent<T>();
		foreach (string name in buttons.Split(' '))
		{
			Host.Fill(menu, name, Scene.Sprite(name).AddComponent<Button>());
		}
		foreach (string name in sprites.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			Host.Fill(menu, name, Scene.Sprite(name));
		}
		return menu;
	}

	public static menuDifficulty DifficultyMenu()
	{
		return Scene.Menu<menuDifficulty>("m_easy m_medium m_difficult settings share rate leaderboard sound", "soundOn soundOff");
	}

	public static MenuCalibrate CalibrateMenu()
	{
		MenuCalibrate menu = Scene.Menu<MenuCalibrate>("m_back m_calibrate m_sound", "soundOn soundOff m_point");
		GameObject.Find("m_point").AddComponent<CalibrateBall>();
		return menu;
	}

	/// <summary>
	/// The level list: a dragged list (x within -10..0) of level buttons, each with its hidden best
	/// time, ball and no-score marker.
	/// </summary>
	public static MenuLevels LevelMenu(params string[] levels)
	{
		MenuLevels menu = Scene.Menu<MenuLevels>("back sound", "soundOn soundOff");
		Drag drag = new GameObject("List").AddComponent<Drag>();
		Host.Fill(drag, "minX", -10f);
		Host.Fill(drag, "maxX", 0f);
		Button[] buttons = new Button[levels.Length];
		for (int i = 0; i < levels.Length; i++)
		{
			GameObject level = Scene.Sprite("Level" + (i + 1));
			level.transform.parent = drag.transform;
			level.AddComponent<ButtonInfo>().assignatedLevel = levels[i];
			buttons[i] = level.AddComponent<Button>();
			Scene.Sprite("txt-noscore" + (i + 1)).transform.parent = level.transform;
			Scene.Sprite("bt-bola" + (i + 1)).transform.parent = level.transform;
			GameObject bestScore = new GameObject("BestScore" + (i + 1));
			bestScore.AddComponent<MeshRenderer>();
			bestScore.AddComponent<TextMesh>();
			bestScore.transform.parent = level.transform;
			foreach (Transform child in level.transform)
			{
				child.gameObject.renderer.enabled = false;
			}
		}
		Host.Fill(menu, "drag", drag);
		Host.Fill(menu, "m_levels", buttons);
		return menu;
	}

	private static void MakeCamera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>().isOrthoGraphic = true;
		camera.AddComponent<FadeCamera>();
	}
}
