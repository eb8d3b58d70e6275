using UnityEngine;

public class GameMain : MonoBehaviour
{
	[SerializeField]
	private Light lightGame;

	[SerializeField]
	private GameObject shadowBall;

	private float timerUpdate;

	private float dtTimer;

	private bool canCount;

	private LevelData leveldata;

	private void Awake()
	{
		if (BxAds.GetInstance() != null)
		{
			BxAds.GetInstance().EnterGame();
		}
		// Shader level 20 means Shader Model 2.0. Below that, or with shadows off in settings,
		// both real and fake ball shadows are hidden.
		if (UserSettings.getShadowsState() == 0 || SystemInfo.graphicsShaderLevel < 20)
		{
			this.lightGame.shadows = LightShadows.None;
			this.shadowBall.renderer.enabled = false;
		}
		else
		{
			this.shadowBall.renderer.enabled = true;
			this.lightGame.shadows = LightShadows.Hard;
		}
		// Gameplay begins under the PreGame overlay. The timer waits until that object is gone.
		Application.LoadLevelAdditive("PreGame");
		this.canCount = true;
		// The scene needs an object named "Game" with a LevelData component.
		this.leveldata = GameObject.Find("Game").GetComponent<LevelData>();
	}

	private void OnApplicationPause(bool paused)
	{
		// The overlays are found by their root object names. Each check keeps pause from stacking
		// on another overlay.
		if (paused && GameObject.Find("PreGame") == null && GameObject.Find("Pause") == null && GameObject.Find("Win") == null)
		{
			Application.LoadLevelAdditive("Pause");
			UserSettings.setPauseState(true);
		}
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && !Camera.main.GetComponent<FadeCamera>().isFading() && GameObject.Find("PreGame") == null && GameObject.Find("Pause") == null && GameObject.Find("Win") == null)
		{
			Application.LoadLevelAdditive("Pause");
			UserSettings.setPauseState(true);
		}
		foreach (Touch touch in Input.touches)
		{
			// Any new touch during play opens the pause overlay. The overlay's root only appears once
			// the additive load ends after this frame, so a touch in the frame Escape opened it, and
			// any touch after the first, does not load it again.
			if (touch.phase == TouchPhase.Began && !Input.GetKeyDown(KeyCode.Escape) && !Camera.main.GetComponent<FadeCamera>().isFading() && GameObject.Find("PreGame") == null && GameObject.Find("Pause") == null && GameObject.Find("Win") == null)
			{
				Application.LoadLevelAdditive("Pause");
				UserSettings.setPauseState(true);
				break;
			}
		}
		// Checked before the increment so no time is added on the frame the level completes. The
		// final time is copied into LevelData every frame after that.
		if (this.leveldata.Completed)
		{
			this.canCount = false;
			this.leveldata.ActualTime = this.timerUpdate;
		}
		if (GameObject.Find("PreGame") == null && GameObject.Find("Pause") == null && this.canCount)
		{
			this.timerUpdate += Time.deltaTime;
		}
	}
}
