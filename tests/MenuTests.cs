/*
 * Tests the main and difficulty menus and the sound button of three menus: the scenes loaded, the
 * press tint and fade before a load, Escape quitting, first-start defaults, stored settings and
 * calls to the ads bridge.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	public MenuTests()
	{
		Scene.Reset();
	}

	[Theory]
	[InlineData("m_play", "MenuDifficulty")]
	[InlineData("m_settings", "MenuSettings")]
	public void MainMenuButtonsLoadTheirScene(string button, string scene)
	{
		Scene.Menu<MenuMain>("m_play m_settings", string.Empty);
		Scene.Frames(1);
		Scene.Tap(button);
		// The main menu loads with no fade, so the scene has changed by the time the tap returns.
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void EscapeQuitsFromTheMainMenu()
	{
		Scene.Menu<MenuMain>("m_play m_settings", string.Empty);
		Host.Press(KeyCode.Escape);
		// Escape is taken on the very first frame here, unlike the level menu, which ignores it
		// while fading in.
		Scene.Frames(1);
		Assert.True(Host.quit);
	}

	[Theory]
	[InlineData("m_easy", "MenuLevelEasy")]
	[InlineData("m_medium", "MenuLevelMedium")]
	[InlineData("m_difficult", "MenuLevelDifficult")]
	[InlineData("settings", "MenuSettings")]
	public void DifficultyButtonDarkensThenFadesOutAndLoads(string button, string scene)
	{
		Scene.DifficultyMenu();
		Scene.Frames(20);
		GameObject target = GameObject.Find(button);
		Host.Pointer(target, Scene.Centre, true);
		Scene.Frames(1);
		Assert.Equal(new Color(0.8f, 0.8f, 0.8f, 1f), target.GetComponent<SpriteRenderer>().color);
		Host.Pointer(target, Scene.Centre, false);
		Scene.Frames(10);
		Assert.Equal(new Color(1f, 1f, 1f, 1f), target.GetComponent<SpriteRenderer>().color);
		// Pressed, the button turned 0.8 grey; released, it is white again, but the load waits for
		// the fade: it has not happened after 10 frames and has after 20.
		Assert.Equal(string.Empty, Application.loadedLevelName);
		Scene.Frames(10);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void LeavingTheHeldButtonCancelsAndAnotherButtonDoesNotAct()
	{
		Scene.DifficultyMenu();
		Scene.Frames(20);
		GameObject easy = GameObject.Find("m_easy");
		Host.Pointer(easy, Scene.Centre, true);
		Scene.Frames(1);
		// The held pointer moving onto m_medium gives m_easy OnMouseExit and m_medium
		// OnMouseEnter; the release then gives no OnMouseUpAsButton, because the pressed object is
		// not the one under the pointer.
		Host.Pointer(GameObject.Find("m_medium"), Scene.Centre, true);
		Scene.Frames(1);
		Assert.Equal(new Color(1f, 1f, 1f, 1f), easy.GetComponent<SpriteRenderer>().color);
		Assert.Equal(new Color(0.8f, 0.8f, 0.8f, 1f), GameObject.Find("m_medium").GetComponent<SpriteRenderer>().color);
		Host.Pointer(GameObject.Find("m_medium"), Scene.Centre, false);
		Scene.Frames(30);
		Assert.Equal(string.Empty, Application.loadedLevelName);
	}

	[Fact]
	public void EscapeInTheDifficultyMenuTellsTheAdsAndQuits()
	{
		Scene.DifficultyMenu();
		Host.Press(KeyCode.Escape);
		Scene.Frames(1);
		Assert.Contains("BxAds.OnExit", Scene.Log);
		Assert.True(Host.quit);
	}

	[Fact]
	public void FirstStartStoresDefaultsAndSignsInOnce()
	{
		Scene.DifficultyMenu();
		Scene.Frames(1);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Sensitivity"));
		Assert.Equal(1, PlayerPrefs.GetInt("CameraMotion"));
		Assert.Equal(1, UserSettings.getShadowsState());
		Assert.Equal("No", PlayerPrefs.GetString("FirstTime"));
		Scene.Reload();
		Scene.DifficultyMenu();
		Scene.Frames(1);
		// Splitting on the name gives one more part than there are matches, so 2 means a single
		// sign-in across both starts.
		Assert.Equal(2, Scene.Log.Split("BxAds.GPGLogin").Length);
	}

	[Fact]
	public void StoredSettingsAreKept()
	{
		PlayerPrefs.SetFloat("Sensitivity", 0.8f);
		PlayerPrefs.SetInt("CameraMotion", 0);
		PlayerPrefs.SetInt("Shadows", 0);
		PlayerPrefs.SetInt("InvertAxis", 1);
		// Values stored before the first start must survive it rather than be replaced by the
		// defaults.
		Scene.DifficultyMenu();
		Scene.Frames(1);
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("Sensitivity"));
		Assert.Equal(0, PlayerPrefs.GetInt("CameraMotion"));
		Assert.Equal(0, UserSettings.getShadowsState());
		Assert.Equal(1, PlayerPrefs.GetInt("InvertAxis"));
	}

	[Fact]
	public void ShareRateAndLeaderboardAskTheBridge()
	{
		Scene.DifficultyMenu();
		Scene.Frames(1);
		Scene.Tap("share");
		Scene.Tap("rate");
		Scene.Tap("leaderboard");
		Assert.Contains("BxAds.OnLoaded", Scene.Log);
		Assert.Contains("BxAds.OnShare SHARE MSG", Scene.Log);
		// The bridge logs each argument, so these check the share text, store link and leaderboard
		// id that the menu passes.
		Assert.Contains("BxAds.OnRate https://play.google.com/store/apps/details?id=PACKAGE", Scene.Log);
		Assert.Contains("BxAds.GPGShowLeaderboard ID LEADERBOARD", Scene.Log);
	}

	[Theory]
	[InlineData("difficulty", "sound")]
	[InlineData("levels", "sound")]
	[InlineData("calibrate", "m_sound")]
	public void SoundButtonMutesAndRestoresTheVolume(string menu, string button)
	{
		if (menu == "difficulty")
		{
			Scene.DifficultyMenu();
		}
		else if (menu == "levels")
		{
			Scene.LevelMenu();
		}
		else
		{
			Scene.CalibrateMenu();
		}
		// The saved volume is static, so it is reset here; mute is expected to keep the live 0.7
		// and unmute to restore it.
		UserSettings.setStateSound(1f);
		AudioListener.volume = 0.7f;
		Scene.Frames(1);
		Scene.Tap(button);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(GameObject.Find("soundOff").renderer.enabled);
		Assert.False(GameObject.Find("soundOn").renderer.enabled);
		Scene.Tap(button);
		Assert.Equal(0.7f, AudioListener.volume);
		Assert.True(GameObject.Find("soundOn").renderer.enabled);
		AudioListener.volume = 0f;
		Scene.Frames(1);
		// With the volume cut elsewhere, the next frame switches the icons, so they follow the
		// live volume.
		Assert.True(GameObject.Find("soundOff").renderer.enabled);
	}
}
