/*
 * Main menu: Play opens the difficulty menu, Settings opens the settings menu, and Escape quits
 * the application, each without a fade.
 */
using UnityEngine;

public class MenuMain : MonoBehaviour
{
	[SerializeField]
	private Button m_play;

	[SerializeField]
	private Button m_settings;

	private void Start()
	{
		this.m_play.Click += PlayClick;
		this.m_settings.Click += SettingsClick;
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	private void PlayClick(Button button, Vector3 pointer)
	{
		Application.LoadLevel("MenuDifficulty");
	}

	private void SettingsClick(Button button, Vector3 pointer)
	{
		Application.LoadLevel("MenuSettings");
	}
}
