/*
 * Drives the game and the tilting board one frame at a time through the test host, and checks the
 * play timer, the shadow setup, the pause rules and how the board turns. Every test starts from a
 * fresh scene with shadows on. Play builds the game with its light and shadow ball, then runs one
 * frame.
 */
using UnityEngine;
using Xunit;

public class PlayTests
{
	public PlayTests()
	{
		Scene.Reset();
		UserSettings.setShadowsState(1);
	}

	private static GameMain Play()
	{
		GameMain game = new GameObject("Game").AddComponent<GameMain>();
		game.gameObject.AddComponent<LevelData>();
		Host.Fill(game, "lightGame", new GameObject("Light").AddComponent<Light>());
		GameObject shadowBall = new GameObject("ShadowBall");
		shadowBall.AddComponent<MeshRenderer>();
		Host.Fill(game, "shadowBall", shadowBall);
		Scene.Frames(1);
		return game;
	}

	[Fact]
	public void TheTimerRunsOnlyInPlayAndStopsWhenTheLevelIsCompleted()
	{
		LevelData level = PlayTests.Play().GetComponent<LevelData>();
		Assert.Contains("BxAds.EnterGame", Scene.Log);
		Assert.Equal(LightShadows.Hard, GameObject.Find("Light").GetComponent<Light>().shadows);
		Assert.True(GameObject.Find("ShadowBall").renderer.enabled);
		Scene.Frames(30);
		Object.Destroy(GameObject.Find("PreGame"));
		Scene.Frames(30);
		Host.Press(KeyCode.Escape);
		Scene.Frames(1);
		Assert.NotNull(GameObject.Find("Pause"));
		Scene.Frames(30);
		Object.Destroy(GameObject.Find("Pause"));
		Scene.Frames(30);
		level.Completed = true;
		Scene.Frames(30);
		// Only the 30 frames after PreGame goes and the 30 frames after Pause closes are counted,
		// and 60 frames × 1/60 s = 1 s.
		Assert.Equal(1f, level.ActualTime, 3);
	}

	[Theory]
	[InlineData(0, 30)]
	[InlineData(1, 19)]
	public void ShadowsAreOffWithTheSettingOffOrAnOldShaderLevel(int shadows, int shaderLevel)
	{
		// Each row breaks one condition: the setting is 0 with shader level 30, or the setting is
		// 1 with shader level 19.
		UserSettings.setShadowsState(shadows);
		SystemInfo.graphicsShaderLevel = shaderLevel;
		PlayTests.Play();
		Assert.Equal(LightShadows.None, GameObject.Find("Light").GetComponent<Light>().shadows);
		Assert.False(GameObject.Find("ShadowBall").renderer.enabled);
	}

	/// <summary>
	/// Escape, a new touch and the app pausing, all in one frame.
	/// </summary>
	private static void AskForPause()
	{
		Host.Press(KeyCode.Escape);
		Host.Touch(TouchPhase.Began);
		Host.Pause(true);
		Scene.Frames(1);
	}

	[Fact]
	public void PauseOpensOnceAndNeverOverAnotherOverlayOrAFade()
	{
		PlayTests.Play();
		PlayTests.AskForPause();
		// With PreGame still up, none of the three requests opens the pause.
		Assert.Null(GameObject.Find("Pause"));
		Object.Destroy(GameObject.Find("PreGame"));
		GameObject win = new GameObject("Win");
		PlayTests.AskForPause();
		Assert.Null(GameObject.Find("Pause"));
		Object.Destroy(win);
		// Escape and a touch during this one-second fade to black must not open the pause.
		Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0f, 0f, 0f, 1f), 1f);
		Host.Press(KeyCode.Escape);
		Host.Touch(TouchPhase.Began);
		Scene.Frames(1);
		Assert.Null(GameObject.Find("Pause"));
		// 60 frames of 1/60 s outlast the one-second fade.
		Scene.Frames(60);
		PlayTests.AskForPause();
		// Destroying one Pause leaves none, so the three requests opened only one.
		Object.Destroy(GameObject.Find("Pause"));
		Assert.Null(GameObject.Find("Pause"));
	}

	[Fact]
	public void ArrowKeysTurnTheBoardWithinItsLimits()
	{
		TitlAround tilt = new GameObject("Board").AddComponent<TitlAround>();
		tilt.simulateAccelerometer = true;
		tilt.speed = 60f;
		Host.Axis("Horizontal", 1f);
		Scene.Frames(30);
		// 60 degrees per second over 30 frames of 1/60 s is 30 degrees.
		Assert.Equal(30f, tilt.transform.localEulerAngles.y, 3);
		Host.Axis("Vertical", 1f);
		for (int i = 0; i < 600; i++)
		{
			if (i == 300)
			{
				Host.Axis("Horizontal", -1f);
				Host.Axis("Vertical", -1f);
			}
			Scene.Frames(1);
			Vector3 angles = tilt.transform.localEulerAngles;
			// Angles wrap into 0..360, so a value above 295 is negative: yaw stays within -65..65
			// and pitch within -65..25.
			Assert.True(angles.y < 65f || angles.y > 295f, "yaw " + angles.y);
			Assert.True(angles.x < 25f || angles.x > 295f, "pitch " + angles.x);
			Assert.Equal(0f, angles.z);
		}
	}

	[Fact]
	public void TheAccelerometerTurnsPitchByXAndYawByY()
	{
		TitlAround tilt = new GameObject("Board").AddComponent<TitlAround>();
		tilt.speed = 60f;
		Host.Tilt(new Vector3(0.5f, -0.5f, 0f));
		Scene.Frames(20);
		// 0.5 × 60 degrees per second × 20/60 s = 10, so x raises pitch to 10 and y = -0.5 lowers
		// yaw to -10, read as 350.
		Assert.Equal(10f, tilt.transform.localEulerAngles.x, 3);
		Assert.Equal(350f, tilt.transform.localEulerAngles.y, 3);
	}
}
