/*
 * Runs the level-select screen: each level button shows either a no-score marker or its saved best
 * time. A tap on a level fades to black and then loads that button's level. Level buttons have no
 * buttonTouched guard and are tied to a drag control, so a tap that becomes a drag only restores
 * the button colour. Back and sound use the same one-button-at-a-time press state as the other
 * menus, and Update starts whichever scene was chosen once the fade ends.
 */
using System;
using UnityEngine;

public class MenuLevels : MonoBehaviour
{
	/// <summary>
	/// Colour saved on press, shared by the level, back and sound buttons.
	/// </summary>
	private Color colorButton;

	private bool backAction;

	private string buttonTouched = "none";

	/// <summary>
	/// Scene to load after the fade-out; empty means none has been chosen.
	/// </summary>
	private string selectedLevel = string.Empty;

	[SerializeField]
	private Drag drag;

	[SerializeField]
	private Button[] m_levels;

	[SerializeField]
	private TextMesh bestScore;

	[SerializeField]
	private Button back;

	[SerializeField]
	private Button sound;

	[SerializeField]
	private GameObject soundOn;

	[SerializeField]
	private GameObject soundOff;

	private void Awake()
	{
	}

	private void Start()
	{
		Input.multiTouchEnabled = false;
		// Starts black and fades to clear over 0.15 s.
		Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0f, 0f, 0f, 1f));
		Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0f, 0f, 0f, 0f), 0.15f);
		this.sound.Click += this.SoundClick;
		this.back.Click += this.BackClick;
		this.sound.ClickDown += this.SoundClickDown;
		this.back.ClickDown += this.BackClickDown;
		this.sound.ClickExit += this.SoundClickExit;
		this.back.ClickExit += this.BackClickExit;
		this.sound.ClickEnter += this.SoundClickDown;
		this.back.ClickEnter += this.BackClickDown;
		for (int i = 0; i < this.m_levels.Length; i++)
		{
			// Level buttons get no ClickEnter handler, so sliding back onto one does not darken it
			// again.
			this.m_levels[i].ClickDown += LevelClickDown;
			this.m_levels[i].Click += LevelClick;
			this.m_levels[i].ClickMove += LevelClickMove;
			this.m_levels[i].ClickExit += LevelClickExit;
			// Children are matched by name with a 1-based index, so the button at index 0 owns
			// txt-noscore1, bt-bola1 and BestScore1.
			foreach (Transform transform in this.m_levels[i].transform)
			{
				// PlayerPrefs.GetFloat gives 0 for a missing key, so a level with no saved time
				// shows the no-score marker.
				if (PlayerPrefs.GetFloat(this.m_levels[i].gameObject.GetComponent<ButtonInfo>().assignatedLevel + "BestTime").ToString() == "0")
				{
					if (transform.GetComponent<SpriteRenderer>() && transform.gameObject.name == "txt-noscore" + (i + 1))
					{
						transform.GetComponent<SpriteRenderer>().enabled = true;
					}
				}
				else
				{
					if (transform.GetComponent<SpriteRenderer>() && transform.gameObject.name == "bt-bola" + (i + 1))
					{
						transform.GetComponent<SpriteRenderer>().enabled = true;
					}
					if (transform.GetComponent<MeshRenderer>() && transform.gameObject.name == "BestScore" + (i + 1))
					{
						TimeSpan ts = TimeSpan.FromSeconds(PlayerPrefs.GetFloat(this.m_levels[i].gameObject.GetComponent<ButtonInfo>().assignatedLevel + "BestTime"));
						transform.GetComponent<MeshRenderer>().enabled = true;
						// Shows minutes:seconds.hundredths, cutting the third millisecond digit:
						// 75.5 s gives 1:15.50.
						if (ts.Milliseconds.ToString().Length >= 3)
						{
							transform.GetComponent<TextMesh>().text = ts.Minutes + ":" + ts.Seconds.ToString("00") + "." + ts.Milliseconds.ToString().Substring(0, 2);
						}
						else
						{
							// Under 100 ms, padding to three digits keeps the leading zero: a
							// Milliseconds of 45 becomes 045 and shows as .04.
							transform.GetComponent<TextMesh>().text = ts.Minutes + ":" + ts.Seconds.ToString("00") + "." + ts.Milliseconds.ToString("000").Substring(0, 2);
						}
					}
				}
			}
		}
	}

	private void Update()
	{
		// Escape counts as Back, but not during a running fade.
		if (Input.GetKeyDown(KeyCode.Escape) && !Camera.main.GetComponent<FadeCamera>().isFading())
		{
			this.backAction = true;
			Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0f, 0f, 0f, 0f));
			Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0f, 0f, 0f, 1f), 0.3f);
		}
		if (AudioListener.volume != 0f)
		{
			this.soundOn.renderer.enabled = true;
			this.soundOff.renderer.enabled = false;
		}
		else
		{
			this.soundOn.renderer.enabled = false;
			this.soundOff.renderer.enabled = true;
		}
		// Scene changes wait until the fade to black has finished.
		if (!Camera.main.GetComponent<FadeCamera>().isFading())
		{
			if (this.selectedLevel != string.Empty)
			{
				string levelName = this.selectedLevel;
				// Cleared before loading so the same level is not requested again on a later
				// frame.
				this.selectedLevel = string.Empty;
				Application.LoadLevel(levelName);
			}
			if (this.backAction)
			{
				this.backAction = false;
				Application.LoadLevel("Main");
			}
		}
	}

	private void LevelClick(Button button, Vector3 pointer)
	{
		button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
		// A release that ends a drag restores the colour but starts no level.
		if (!this.drag.isDragging())
		{
			this.selectedLevel = button.gameObject.GetComponent<ButtonInfo>().assignatedLevel;
			Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0f, 0f, 0f, 0f));
			Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0f, 0f, 0f, 1f), 0.3f);
		}
	}

	private void SoundClick(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "sound")
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
			if (AudioListener.volume != 0f)
			{
				this.soundOn.renderer.enabled = false;
				this.soundOff.renderer.enabled = true;
				// Volume is saved before muting so unmuting restores the same level.
				UserSettings.setStateSound(AudioListener.volume);
				AudioListener.volume = 0f;
			}
			else
			{
				this.soundOn.renderer.enabled = true;
				this.soundOff.renderer.enabled = false;
				AudioListener.volume = UserSettings.getStateSound();
			}
			this.buttonTouched = "none";
		}
	}

	private void BackClick(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "back")
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
			this.buttonTouched = "none";
			this.backAction = true;
			Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0f, 0f, 0f, 0f));
			Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0f, 0f, 0f, 1f), 0.3f);
		}
	}

	/// <summary>
	/// Always overwrites colorButton, even while back or sound is held.
	/// </summary>
	private void LevelClickDown(Button button, Vector3 pointer)
	{
		this.colorButton = button.gameObject.GetComponent<SpriteRenderer>().color;
		Color color = this.colorButton;
		color.r -= 0.2f;
		color.g -= 0.2f;
		color.b -= 0.2f;
		button.gameObject.GetComponent<SpriteRenderer>().color = color;
	}

	private void SoundClickDown(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "none")
		{
			this.colorButton = button.gameObject.GetComponent<SpriteRenderer>().color;
			Color color = this.colorButton;
			color.r -= 0.2f;
			color.g -= 0.2f;
			color.b -= 0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color = color;
			this.buttonTouched = "sound";
		}
	}

	private void BackClickDown(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "none")
		{
			this.colorButton = button.gameObject.GetComponent<SpriteRenderer>().color;
			Color color = this.colorButton;
			color.r -= 0.2f;
			color.g -= 0.2f;
			color.b -= 0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color = color;
			this.buttonTouched = "back";
		}
	}

	private void LevelClickMove(Button button, Vector3 pointer)
	{
		// Once the drag control reports dragging, the pressed level button returns to its normal
		// colour.
		if (this.drag.isDragging())
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
		}
	}

	private void LevelClickExit(Button button, Vector3 pointer)
	{
		// Leaving a level button only undoes the darkening; no level is chosen.
		button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
	}

	private void SoundClickExit(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "sound")
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
			this.buttonTouched = "none";
		}
	}

	private void BackClickExit(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "back")
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
			this.buttonTouched = "none";
		}
	}
}
