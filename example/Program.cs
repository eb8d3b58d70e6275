using UnityEngine;

/// <summary>
/// The start: does the engine's part for the game's first screen. It builds the Main scene's
/// objects, runs frames, taps Play through the pointer and prints the scene that loads.
/// </summary>
public static class Program
{
	private const float FrameTime = 1f / 60f;

	private static void Main()
	{
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.AddComponent<Camera>().isOrthoGraphic = true;
		mainCamera.AddComponent<FadeCamera>();
		GameObject play = Program.MakeButton("Play");
		GameObject settings = Program.MakeButton("Settings");
		MenuMain menu = new GameObject("Menu").AddComponent<MenuMain>();
		Host.Fill(menu, "m_play", play.GetComponent<Button>());
		Host.Fill(menu, "m_settings", settings.GetComponent<Button>());
		Application.loadedLevelName = "Main";
		Debug.Log("Scene: " + Application.loadedLevelName);
		Host.Frame(FrameTime);
		Debug.Log("Tap on Play");
		Vector3 pointer = new Vector3(640f, 400f, 0f);
		Host.Pointer(play, pointer, true);
		Host.Frame(FrameTime);
		Host.Pointer(play, pointer, false);
		Host.Frame(FrameTime);
		Debug.Log("Scene: " + Application.loadedLevelName);
	}

	private static GameObject MakeButton(string name)
	{
		GameObject button = new GameObject(name);
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<Button>();
		return button;
	}
}
