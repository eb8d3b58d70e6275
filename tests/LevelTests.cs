/*
 * Tests the level list: best-time labels, a tap that opens its level after a fade, Escape ignored
 * during the fade-in, and drags that scroll the list without opening a level.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	public LevelTests()
	{
		Scene.Reset();
	}

	private static bool Shown(string name)
	{
		return GameObject.Find(name).renderer.enabled;
	}

	[Fact]
	public void LevelsShowTheirBestTimeAndATapOpensTheLevel()
	{
		PlayerPrefs.SetFloat("Level1BestTime", 65.25f);
		Scene.LevelMenu("Level1", "Level2");
		Scene.Frames(10);
		// 65.25 s is 1 minute, 5 s and 250 ms, and the label shows the first two digits of the
		// milliseconds.
		Assert.Equal("1:05.25", GameObject.Find("BestScore1").GetComponent<TextMesh>().text);
		Assert.True(LevelTests.Shown("BestScore1") && LevelTests.Shown("bt-bola1") && LevelTests.Shown("txt-noscore2"));
		Assert.False(LevelTests.Shown("txt-noscore1") || LevelTests.Shown("BestScore2") || LevelTests.Shown("bt-bola2"));
		Scene.Tap("Level2");
		// The tap alone loads nothing; the scene changes only after the fade-out frames.
		Assert.Equal(string.Empty, Application.loadedLevelName);
		Scene.Frames(20);
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void ShortMillisecondsArePaddedToThreeDigits()
	{
		PlayerPrefs.SetFloat("Level1BestTime", 3.03125f);
		Scene.LevelMenu("Level1");
		Scene.Frames(1);
		// 3.03125 s holds 31 ms; padded to 031, its first two digits give .03, where an unpadded
		// 31 would read .31.
		Assert.Equal("0:03.03", GameObject.Find("BestScore1").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void EscapeDuringAFadeIsIgnoredAndBackLoadsMain()
	{
		Scene.LevelMenu("Level1");
		Host.Press(KeyCode.Escape);
		Scene.Frames(30);
		Assert.Equal(string.Empty, Application.loadedLevelName);
		Scene.Tap("back");
		Scene.Frames(20);
		Assert.Equal("Main", Application.loadedLevelName);
	}

	/// <summary>
	/// Presses on the first level and moves the pointer along x to each given pixel, still pressed.
	/// </summary>
	private static GameObject DragLevel(params float[] xs)
	{
		GameObject level = GameObject.Find("Level1");
		Host.Pointer(level, Scene.Centre, true);
		Scene.Frames(1);
		foreach (float x in xs)
		{
			Host.Pointer(level, new Vector3(x, Scene.Centre.y, 0f), true);
			Scene.Frames(1);
		}
		return level;
	}

	[Fact]
	public void DraggingMovesTheListAndOpensNoLevel()
	{
		Scene.LevelMenu("Level1");
		Scene.Frames(10);
		GameObject level = LevelTests.DragLevel(600f, 560f, 496f);
		// -2 fits a press at x 640: 144 px to the left, at 72 px per world unit for a size-5
		// camera on a 1280-wide screen.
		Assert.Equal(-2f, GameObject.Find("List").transform.localPosition.x, 4);
		Assert.Equal(new Color(1f, 1f, 1f, 1f), level.GetComponent<SpriteRenderer>().color);
		Host.Pointer(level, new Vector3(496f, Scene.Centre.y, 0f), false);
		Scene.Frames(30);
		Assert.Equal(new Color(1f, 1f, 1f, 1f), level.GetComponent<SpriteRenderer>().color);
		// A release after a drag neither darkens nor opens the level, yet a plain tap on it still
		// does.
		Assert.Equal(string.Empty, Application.loadedLevelName);
		Scene.Tap("Level1");
		Scene.Frames(20);
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void TheListStopsAtItsLimit()
	{
		Scene.LevelMenu("Level1");
		Scene.Frames(10);
		LevelTests.DragLevel(700f, 900f);
		// Dragging right past the limit leaves the list clamped at x 0.
		Assert.Equal(0f, GameObject.Find("List").transform.localPosition.x);
	}
}
