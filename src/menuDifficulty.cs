/*
 * Runs a menu scene whose eight sprite buttons each get handlers for the Click, ClickDown,
 * ClickExit and ClickEnter events, all wired in Start. A ClickDown darkens one button and claims
 * the shared buttonTouched lock. A Click on that same button restores its color and acts, while a
 * ClickExit restores it and frees the lock without acting. Scene-changing buttons start a fade to
 * black and store a target in levelToLoad, which Update turns into a scene load once the fade
 * ends. Start also fills missing PlayerPrefs defaults, copies them into UserSettings and may
 * request a one-time sign-in, and the share, rate and leaderboard buttons go to the BxAds
 * singleton when it exists.
 */
using UnityEngine;

/// <summary>
/// The difficulty menu, which Play on the main menu opens. Each button reacts only through the
/// buttonTouched lock, so one button at a time is pressed, highlighted and released.
/// </summary>
public class menuDifficulty : MonoBehaviour
{
	/// <summary>
	/// Inspector-assigned buttons; Start subscribes to their events without a null check, so each
	/// must be set in the scene.
	/// </summary>
	[SerializeField]
	private Button m_easy;
	[SerializeField]
	private Button m_medium;
	[SerializeField]
	private Button m_difficult;
	[SerializeField]
	private Button settings;
	[SerializeField]
	private Button share;
	[SerializeField]
	private Button rate;
	[SerializeField]
	private Button leaderboard;
	[SerializeField]
	private Button sound;
	/// <summary>
	/// Icons whose renderers show the mute state; Update resets them every frame from
	/// AudioListener.volume.
	/// </summary>
	[SerializeField]
	private GameObject soundOn;
	[SerializeField]
	private GameObject soundOff;
	[SerializeField]
	private GameObject background;
	/// <summary>
	/// Original color of the button currently pressed. One field is enough because the lock lets
	/// only one button be darkened at a time.
	/// </summary>
	private Color colorButton;
	/// <summary>
	/// Lock naming the pressed button, or "none". Down handlers claim it only from "none", and
	/// Click and Exit handlers act only when it names their own button.
	/// </summary>
	private string buttonTouched="none";
	/// <summary>
	/// Scene request read by Update once the fade stops; "none" means nothing is pending.
	/// </summary>
	private string levelToLoad="none";
	/// <summary>
	/// The overlay starts opaque black and fades to transparent over 0.3 seconds, revealing the
	/// menu.
	/// </summary>
	private void Start()
	{	
		if(BxAds.GetInstance()!=null)
		{
			BxAds.GetInstance().OnLoaded();
		}
		// A single touch at a time keeps two buttons from being pressed together.
		Input.multiTouchEnabled = false;
		Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0,0,0, 1));
		Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0,0,0, 0), 0.3f);
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset InvertAxis passes 0.
		UserSettings.setSwapXYAxis(PlayerPrefs.GetInt("InvertAxis"));
		// Defaults are written only when a key is absent, so values saved on the settings screen
		// survive later starts.
		if(!PlayerPrefs.HasKey("Sensitivity"))
		{
			PlayerPrefs.SetFloat("Sensitivity",0.5f);
		}
		if(!PlayerPrefs.HasKey("CameraMotion"))
		{
			PlayerPrefs.SetInt("CameraMotion",1);
		}	
		if(!PlayerPrefs.HasKey("Shadows"))
		{
			PlayerPrefs.SetInt("Shadows",1);
		}	
		// A first start has no FirstTime yet: "Yes" lets the sign-in below run once.
		if(!PlayerPrefs.HasKey("FirstTime"))
		{
			PlayerPrefs.SetString("FirstTime","Yes");
		}
		// These reads come after the defaults above, so each key exists by the time it is read.
		UserSettings.setShadowsState (PlayerPrefs.GetInt("Shadows"));
		UserSettings.setSensitivity(PlayerPrefs.GetFloat("Sensitivity"));
		UserSettings.setStateCameraMovement(PlayerPrefs.GetInt("CameraMotion"));
		m_easy.Click += EasyClick;
		m_medium.Click += MediumClick;
		m_difficult.Click += DifficultClick;
		sound.Click += SoundClick;
		settings.Click += SettingsClick;
		share.Click += ShareClick;
		rate.Click += RateClick;
		leaderboard.Click += LeaderboardClick;
		m_easy.ClickDown += EasyClickDown;
		m_medium.ClickDown += MediumClickDown;
		m_difficult.ClickDown += DifficultClickDown;
		sound.ClickDown += SoundClickDown;
		settings.ClickDown += SettingsClickDown;
		share.ClickDown += ShareClickDown;
		rate.ClickDown += RateClickDown;
		leaderboard.ClickDown += LeaderboardClickDown;
		m_easy.ClickExit += EasyClickExit;
		m_medium.ClickExit += MediumClickExit;
		m_difficult.ClickExit += DifficultClickExit;
		sound.ClickExit += SoundClickExit;
		settings.ClickExit += SettingsClickExit;
		share.ClickExit += ShareClickExit;
		rate.ClickExit += RateClickExit;
		leaderboard.ClickExit += LeaderboardClickExit;
		// ClickEnter reuses the down handlers: a pointer coming back onto a button darkens it
		// again, but only if the lock is free.
		m_easy.ClickEnter += EasyClickDown;
		m_medium.ClickEnter += MediumClickDown;
		m_difficult.ClickEnter += DifficultClickDown;
		sound.ClickEnter += SoundClickDown;
		settings.ClickEnter += SettingsClickDown;
		share.ClickEnter += ShareClickDown;
		rate.ClickEnter += RateClickDown;
		leaderboard.ClickEnter += LeaderboardClickDown;
		// FirstTime becomes "No" right after the login request, so later starts skip it even if
		// sign-in does not complete. If BxAds has no instance, FirstTime stays "Yes" and the
		// attempt repeats on the next start.
		if(PlayerPrefs.GetString("FirstTime")=="Yes" && BxAds.GetInstance()!=null && !BxAds.GetInstance().IsGPGAuthenticated())
		{
			BxAds.GetInstance().GPGLogin();
			PlayerPrefs.SetString("FirstTime","No");
		}
	}
	private void Update()
	{
		// Escape is also what Unity reports for the Android back key. Calling BxAds.OnExit before
		// quitting lets it run its exit step.
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			if(BxAds.GetInstance()!=null)
			{						
				BxAds.GetInstance().OnExit();
			}
			Application.Quit();	
		}
		// The icons are resynced every frame, so they match the volume whatever code changed it.
		if(AudioListener.volume!=0)
		{
			soundOn.renderer.enabled=true;
			soundOff.renderer.enabled=false;
		}
		else
		{
			soundOn.renderer.enabled=false;
			soundOff.renderer.enabled=true;
		}
		// A scene is loaded only after the fade-out ends, so the screen is fully black when it
		// changes.
		if(!Camera.main.GetComponent<FadeCamera>().isFading())
		{
			if(levelToLoad=="easy")
			{
				// The request is cleared before loading, so a later frame cannot load the same
				// scene again.
				levelToLoad="none";
				Application.LoadLevel("MenuLevelEasy");
			}
			else if(levelToLoad=="medium")
			{
				levelToLoad="none";
				Application.LoadLevel("MenuLevelMedium");
			}
			else if(levelToLoad=="difficult")
			{	
				levelToLoad="none";			
				Application.LoadLevel("MenuLevelDifficult");
			}			
			else if(levelToLoad=="settings")
			{	
				levelToLoad="none";			
				Application.LoadLevel("MenuSettings");
			}	
		}
	}
	/// <summary>
	/// Acts only if this button holds the lock. A press that left the button has already released
	/// the lock through ClickExit, so a click arriving later does nothing.
	/// </summary>
	private void EasyClick(Button button, Vector3 pointer)
	{
		if(buttonTouched=="easy")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
			// The overlay is set transparent first so the fade always runs from clear to opaque
			// black over 0.3 seconds.
			Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0,0,0, 0));
			Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0,0,0, 1), 0.3f);
			levelToLoad="easy";		
		}			
	}
	private void MediumClick(Button button, Vector3 pointer)
	{			
		if(buttonTouched=="medium")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
			Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0,0,0, 0));
			Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0,0,0, 1), 0.3f);
			levelToLoad="medium";		
		}	
	}
	private void DifficultClick(Button button, Vector3 pointer)
	{
		if(buttonTouched=="difficult")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
			Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0,0,0, 0));
			Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0,0,0, 1), 0.3f);
			levelToLoad="difficult";		
		}
	}
	/// <summary>
	/// Toggles mute. Example: at volume 0.7, the value 0.7 is stored in UserSettings and the volume
	/// is set to 0. The next toggle reads the stored 0.7 back.
	/// </summary>
	private void SoundClick(Button button, Vector3 pointer)
	{
		if(buttonTouched=="sound")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			if(AudioListener.volume!=0)
			{
				soundOn.renderer.enabled=false;
				soundOff.renderer.enabled=true;
				UserSettings.setStateSound(AudioListener.volume);
				AudioListener.volume=0;
			}
			else
			{
				soundOn.renderer.enabled=true;
				soundOff.renderer.enabled=false;
				AudioListener.volume=UserSettings.getStateSound();
			}
			buttonTouched="none";
		}
	}
	/// <summary>
	/// Like EasyClick, but the fade ends by loading MenuSettings.
	/// </summary>
	private void SettingsClick(Button button, Vector3 pointer)
	{
		if(buttonTouched=="settings")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";

			Camera.main.GetComponent<FadeCamera>().SetScreenOverlayColor(new Color(0,0,0, 0));
			Camera.main.GetComponent<FadeCamera>().StartFade(new Color(0,0,0, 1), 0.3f);
			levelToLoad="settings";	
		}
	}
	/// <summary>
	/// Stores "share" in levelToLoad, a value Update does not match, so no scene load follows. The
	/// share request goes to BxAds only when it exists.
	/// </summary>
	private void ShareClick(Button button, Vector3 pointer)
	{
		if(buttonTouched=="share")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
			levelToLoad="share";	
			if(BxAds.GetInstance()!=null)
			{				
				BxAds.GetInstance().OnShare("SHARE MSG");
			}
		}
	}
	/// <summary>
	/// Same pattern as ShareClick, passing a store address to BxAds.OnRate.
	/// </summary>
	private void RateClick(Button button, Vector3 pointer)
	{
		if(buttonTouched=="rate")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
			levelToLoad="rate";	
			if(BxAds.GetInstance()!=null)
			{									
				BxAds.GetInstance().OnRate("https://play.google.com/store/apps/details?id=PACKAGE");
			}
		}
	}
	/// <summary>
	/// Same pattern as ShareClick, asking BxAds to show a leaderboard by its id.
	/// </summary>
	private void LeaderboardClick(Button button, Vector3 pointer)
	{
		if(buttonTouched=="leaderboard")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
			levelToLoad="leaderboard";	
			if(BxAds.GetInstance()!=null)
			{						
				BxAds.GetInstance().GPGShowLeaderboard("ID LEADERBOARD");
			}
		}
	}
	/// <summary>
	/// Claims the lock only when it is free, so pressing a second button while one is held changes
	/// nothing.
	/// </summary>
	private void EasyClickDown(Button button, Vector3 pointer)
	{
		if(buttonTouched=="none")
		{	
			// The untouched color is saved first so the Click or Exit handler can restore it
			// exactly.
			colorButton=button.gameObject.GetComponent<SpriteRenderer>().color;
			Color temporal=colorButton;
			// Each RGB channel drops by 0.2 and alpha is kept. Example: white (1,1,1) becomes
			// (0.8,0.8,0.8).
			temporal.r-=0.2f;
			temporal.g-=0.2f;
			temporal.b-=0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color=temporal;
			buttonTouched="easy";
		}
	}
	/// <summary>
	/// Same darkening as EasyClickDown, claiming the lock as "medium".
	/// </summary>
	private void MediumClickDown(Button button, Vector3 pointer)
	{
		if(buttonTouched=="none")
		{	
			colorButton=button.gameObject.GetComponent<SpriteRenderer>().color;
			Color temporal=colorButton;
			temporal.r-=0.2f;
			temporal.g-=0.2f;
			temporal.b-=0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color=temporal;
			buttonTouched="medium";
		}
	}
	private void DifficultClickDown(Button button, Vector3 pointer)
	{
		if(buttonTouched=="none")
		{	
			colorButton=button.gameObject.GetComponent<SpriteRenderer>().color;
			Color temporal=colorButton;
			temporal.r-=0.2f;
			temporal.g-=0.2f;
			temporal.b-=0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color=temporal;
			buttonTouched="difficult";
		}
	}
	/// <summary>
	/// Same darkening, claiming the lock as "sound".
	/// </summary>
	private void SoundClickDown(Button button, Vector3 pointer)
	{
		if(buttonTouched=="none")
		{	
			colorButton=button.gameObject.GetComponent<SpriteRenderer>().color;
			Color temporal=colorButton;
			temporal.r-=0.2f;
			temporal.g-=0.2f;
			temporal.b-=0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color=temporal;
			buttonTouched="sound";
		}
	}
	private void SettingsClickDown(Button button, Vector3 pointer)
	{
		if(buttonTouched=="none")
		{	
			colorButton=button.gameObject.GetComponent<SpriteRenderer>().color;
			Color temporal=colorButton;
			temporal.r-=0.2f;
			temporal.g-=0.2f;
			temporal.b-=0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color=temporal;
			buttonTouched="settings";
		}
	}
	private void ShareClickDown(Button button, Vector3 pointer)
	{
		if(buttonTouched=="none")
		{	
			colorButton=button.gameObject.GetComponent<SpriteRenderer>().color;
			Color temporal=colorButton;
			temporal.r-=0.2f;
			temporal.g-=0.2f;
			temporal.b-=0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color=temporal;
			buttonTouched="share";
		}
	}
	private void RateClickDown(Button button, Vector3 pointer)
	{
		if(buttonTouched=="none")
		{	
			colorButton=button.gameObject.GetComponent<SpriteRenderer>().color;
			Color temporal=colorButton;
			temporal.r-=0.2f;
			temporal.g-=0.2f;
			temporal.b-=0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color=temporal;
			buttonTouched="rate";
		}
	}
	/// <summary>
	/// Same darkening, claiming the lock as "leaderboard".
	/// </summary>
	private void LeaderboardClickDown(Button button, Vector3 pointer)
	{
		if(buttonTouched=="none")
		{	
			colorButton=button.gameObject.GetComponent<SpriteRenderer>().color;
			Color temporal=colorButton;
			temporal.r-=0.2f;
			temporal.g-=0.2f;
			temporal.b-=0.2f;
			button.gameObject.GetComponent<SpriteRenderer>().color=temporal;
			buttonTouched="leaderboard";
		}
	}
	/// <summary>
	/// Restores the saved color and frees the lock without acting, so the press is cancelled. Does
	/// nothing unless this button holds the lock.
	/// </summary>
	private void EasyClickExit(Button button, Vector3 pointer)
	{
		if(buttonTouched=="easy")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
		}
	}
	private void MediumClickExit(Button button, Vector3 pointer)
	{
		if(buttonTouched=="medium")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
		}
	}
	private void DifficultClickExit(Button button, Vector3 pointer)
	{
		if(buttonTouched=="difficult")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
		}
	}
	/// <summary>
	/// Cancels a sound press the same way, leaving the volume unchanged.
	/// </summary>
	private void SoundClickExit(Button button, Vector3 pointer)
	{
		if(buttonTouched=="sound")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
		}
	}
	private void SettingsClickExit(Button button, Vector3 pointer)
	{
		if(buttonTouched=="settings")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
		}
	}
	private void ShareClickExit(Button button, Vector3 pointer)
	{
		if(buttonTouched=="share")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
		}
	}
	private void RateClickExit(Button button, Vector3 pointer)
	{
		if(buttonTouched=="rate")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
		}
	}
	/// <summary>
	/// Cancels a leaderboard press the same way, so BxAds is not called.
	/// </summary>
	private void LeaderboardClickExit(Button button, Vector3 pointer)
	{
		if(buttonTouched=="leaderboard")
		{	
			button.gameObject.GetComponent<SpriteRenderer>().color=colorButton;
			buttonTouched="none";
		}
	}
	
}
