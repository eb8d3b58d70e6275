/*
 * Fades the screen by drawing a 1x1 texture, tinted with the current overlay colour, stretched
 * across the whole screen. StartFade stores a target colour and a per-second change. Each OnGUI
 * call adds that change times Time.deltaTime. Once the alpha gap is under one step, it snaps to
 * the target and clears the fading flag.
 */
using UnityEngine;

public class FadeCamera : MonoBehaviour
{
	private GUIStyle m_BackgroundStyle = new GUIStyle();

	private Color m_CurrentScreenOverlayColor = new Color(0f, 0f, 0f, 0f);

	private Color m_DeltaColor = new Color(0f, 0f, 0f, 0f);

	private int m_FadeGUIDepth = -1000;

	private Texture2D m_FadeTexture;

	private Color m_TargetScreenOverlayColor = new Color(0f, 0f, 0f, 0f);

	private bool m_isFadingVar;

	private void Awake()
	{
		// Made in Awake so menu scripts that call SetScreenOverlayColor from their Start find the
		// texture already in place.
		this.m_FadeTexture = new Texture2D(1, 1);
		this.m_BackgroundStyle.normal.background = this.m_FadeTexture;
		this.SetScreenOverlayColor(this.m_CurrentScreenOverlayColor);
	}

	private void OnGUI()
	{
		if (this.m_CurrentScreenOverlayColor != this.m_TargetScreenOverlayColor)
		{
			// Example: fading alpha from 1 to 0 over 0.15 s gives a delta of about -6.67 per
			// second. At 0.0167 s a frame each step is about 0.11, so the fade snaps once less
			// than 0.11 remains.
			if (Mathf.Abs(this.m_CurrentScreenOverlayColor.a - this.m_TargetScreenOverlayColor.a) < Mathf.Abs(this.m_DeltaColor.a) * Time.deltaTime)
			{
				this.m_CurrentScreenOverlayColor = this.m_TargetScreenOverlayColor;
				this.SetScreenOverlayColor(this.m_CurrentScreenOverlayColor);
				this.m_DeltaColor = new Color(0f, 0f, 0f, 0f);
				this.m_isFadingVar = false;
			}
			else
			{
				this.SetScreenOverlayColor(this.m_CurrentScreenOverlayColor + this.m_DeltaColor * Time.deltaTime);
			}
		}
		if (this.m_CurrentScreenOverlayColor.a > 0f)
		{
			GUI.depth = this.m_FadeGUIDepth;
			GUI.Label(new Rect(-10f, -10f, Screen.width + 10f, Screen.height + 10f), this.m_FadeTexture, this.m_BackgroundStyle);
		}
	}

	public void SetScreenOverlayColor(Color newScreenOverlayColor)
	{
		this.m_CurrentScreenOverlayColor = newScreenOverlayColor;
		this.m_FadeTexture.SetPixel(0, 0, this.m_CurrentScreenOverlayColor);
		this.m_FadeTexture.Apply();
	}

	public void StartFade(Color newScreenOverlayColor, float fadeDuration)
	{
		this.m_isFadingVar = true;
		if (fadeDuration <= 0f)
		{
			this.SetScreenOverlayColor(newScreenOverlayColor);
		}
		else
		{
			this.m_TargetScreenOverlayColor = newScreenOverlayColor;
			this.m_DeltaColor = (this.m_TargetScreenOverlayColor - this.m_CurrentScreenOverlayColor) / fadeDuration;
		}
	}

	public bool isFading()
	{
		return this.m_isFadingVar;
	}
}
