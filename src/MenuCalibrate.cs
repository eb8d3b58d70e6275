/*
 * Runs the calibration screen: it fades in from black, lets only one of three buttons be held at a
 * time, and fades out to black before loading the settings scene. Press handlers darken the
 * touched button, save its colour and record which one is held in buttonTouched. Release and exit
 * handlers act only for that same button, restore its colour and reset the state to none. Update
 * keeps the sound icons in step with AudioListener.volume and loads the next scene once the fade
 * ends.
 */
using UnityEngine;

public class MenuCalibrate : MonoBehaviour
{
	[SerializeField]
	private Button m_back;

	[SerializeField]
	private Button m_calibrate;

	[SerializeField]
	private Button m_sound;

	[SerializeField]
	private GameObject soundOn;

	[SerializeField]
	private GameObject soundOff;

	[SerializeField]
	private GameObject m_point;

	/// <summary>
	/// Colour of the held button before darkening, restored on release or exit.
	/// </summary>
	private Color colorButton;

	private bool backAction;

	/// <summary>
	/// Which button is held: none, back, calibrate or sound; presses on other buttons are ignored
	/// until it is reset.
	/// </summary>
	private string buttonTouched = "none";

	private void Start()
	{
		// Starts fully black and fades to clear over 0.15 s; SetScreenOverlayColor must come first
		// so the fade runs from black.
		Input.multiTouchEnabled = false;
		Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0f, 0f, 0f, 1f));
		Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0f, 0f, 0f, 0f), 0.15f);
		this.m_back.Click += BackClick;
		this.m_calibrate.Click += CalibrateClick;
		this.m_sound.Click += this.SoundClick;
		this.m_back.ClickDown += BackClickDown;
		this.m_calibrate.ClickDown += CalibrateClickDown;
		this.m_sound.ClickDown += this.SoundClickDown;
		// ClickEnter shares the ClickDown handler, so entering a button darkens it like a fresh
		// press, but only if nothing else is held.
		this.m_back.ClickEnter += BackClickDown;
		this.m_calibrate.ClickEnter += CalibrateClickDown;
		this.m_sound.ClickEnter += this.SoundClickDown;
		this.m_back.ClickExit += BackClickExit;
		this.m_calibrate.ClickExit += CalibrateClickExit;
		this.m_sound.ClickExit += this.SoundClickExit;
	}

	private void Update()
	{
		// Ignored while a fade runs, so Escape during the fade-in or a running fade-out does not
		// restart it.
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
		// Loads only after the black fade-out ends, and clears backAction so the load is requested
		// once.
		if (!Camera.main.GetComponent<FadeCamera>().isFading() && this.backAction)
		{
			this.backAction = false;
			Application.LoadLevel("MenuSettings");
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

	private void CalibrateClick(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "calibrate")
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
			this.buttonTouched = "none";
			// Saves the point reported by the CalibrateBall on m_point.
			UserSettings.setcalibrationPoint(this.m_point.GetComponent<CalibrateBall>().positionToCalibrate());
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
				// The current volume is saved before muting so the unmute branch can restore it.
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

	private void BackClickDown(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "none")
		{
			this.colorButton = button.gameObject.GetComponent<SpriteRenderer>().color;
			Color color = this.colorButton;
			// Example: a white button (1,1,1) becomes (0.8,0.8,0.8) while held.
			color.r -= 0.2f;
			color.g -= 0.2f;
			color.b -= 0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color = color;
			this.buttonTouched = "back";
		}
	}

	private void CalibrateClickDown(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "none")
		{
			this.colorButton = button.gameObject.GetComponent<SpriteRenderer>().color;
			Color color = this.colorButton;
			color.r -= 0.2f;
			color.g -= 0.2f;
			color.b -= 0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color = color;
			this.buttonTouched = "calibrate";
		}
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

	/// <summary>
	/// Sliding off the held button cancels it without any action.
	/// </summary>
	private void BackClickExit(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "back")
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
			this.buttonTouched = "none";
		}
	}

	private void CalibrateClickExit(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "calibrate")
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
			this.buttonTouched = "none";
		}
	}

	private void SoundClickExit(Button button, Vector3 pointer)
	{
		if (this.buttonTouched == "sound")
		{
			button.gameObject.GetComponent<SpriteRenderer>().color = this.colorButton;
			this.buttonTouched = "none";
		}
	}
}
