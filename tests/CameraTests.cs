/*
 * Tests FadeCamera's overlay, read from its private texture, and FixResolution's fit of the main
 * camera to a set screen.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class CameraTests
{
	private readonly FadeCamera fade;

	public CameraTests()
	{
		Scene.Reset();
		this.fade = Camera.main.GetComponent<FadeCamera>();
		Scene.Frames(1);
	}

	/// <summary>
	/// The colour that the overlay's texture holds.
	/// </summary>
	private Color Overlay()
	{
		FieldInfo texture = typeof(FadeCamera).GetField("m_FadeTexture", BindingFlags.Instance | BindingFlags.NonPublic);
		return ((Texture2D)texture.GetValue(this.fade)).GetPixel(0, 0);
	}

	[Fact]
	public void FadeMovesTheOverlayOverItsDuration()
	{
		this.fade.SetScreenOverlayColor(new Color(0f, 0f, 0f, 1f));
		Assert.Equal(1f, this.Overlay().a);
		this.fade.StartFade(new Color(0f, 0f, 0f, 0f), 0.5f);
		// The asserts expect 1/60 s frames: 15 frames make 0.25 s, half of 0.5, so alpha nears
		// 0.5; 31 frames pass 0.5 s, which ends the fade on its target.
		Scene.Frames(15);
		Assert.True(this.fade.isFading());
		Assert.InRange(this.Overlay().a, 0.45f, 0.55f);
		Scene.Frames(16);
		Assert.False(this.fade.isFading());
		Assert.Equal(new Color(0f, 0f, 0f, 0f), this.Overlay());
	}

	[Fact]
	public void ZeroDurationSetsAtOnceAndOnlyAVisibleOverlayIsDrawn()
	{
		// Depth 0 here shows that the fixture's frame drew no overlay; after the opaque red one
		// set below, the next OnGUI draws at -1000.
		Assert.Equal(0, GUI.depth);
		this.fade.StartFade(new Color(1f, 0f, 0f, 1f), 0f);
		Assert.Equal(new Color(1f, 0f, 0f, 1f), this.Overlay());
		Scene.Frames(1);
		Assert.Equal(-1000, GUI.depth);
	}

	private static Camera Fit(ScaleMode mode, float designedAspect, int screenWidth, bool orthographic)
	{
		Screen.width = screenWidth;
		Screen.height = 720;
		Camera camera = Camera.main;
		camera.isOrthoGraphic = orthographic;
		// It is added after the fixture's frame, so its first messages run in the frame stepped
		// below, once Fill has set its fields.
		FixResolution fix = camera.gameObject.AddComponent<FixResolution>();
		Host.Fill(fix, "scaleMode", mode);
		Host.Fill(fix, "virtualAspectRatio", designedAspect);
		Scene.Frames(1);
		return camera;
	}

	[Fact]
	public void ScaleAndCropScalesTheSizeByDesignedOverScreenAspect()
	{
		// 1.5 over 1280/720 ≈ 1.778 scales size 5 down to about 4.219.
		Assert.Equal(5f * 1.5f / (1280f / 720f), CameraTests.Fit(ScaleMode.ScaleAndCrop, 1.5f, 1280, true).orthographicSize, 4);
	}

	/// <summary>
	/// ScaleToFit changes the size only on a screen narrower than 1.5 (960 wide gives 5.625);
	/// StretchToFill forces aspect 1.5; a perspective camera keeps size 5.
	/// </summary>
	[Theory]
	[InlineData(ScaleMode.ScaleToFit, 1280, true, 5f, 1280f / 720f)]
	[InlineData(ScaleMode.ScaleToFit, 960, true, 5f * 1.5f / (960f / 720f), 960f / 720f)]
	[InlineData(ScaleMode.StretchToFill, 1280, true, 5f, 1.5f)]
	[InlineData(ScaleMode.ScaleAndCrop, 1280, false, 5f, 1280f / 720f)]
	public void OtherModesAndPerspectiveCameras(ScaleMode mode, int screenWidth, bool orthographic, float size, float aspect)
	{
		Camera camera = CameraTests.Fit(mode, 1.5f, screenWidth, orthographic);
		Assert.Equal(size, camera.orthographicSize, 4);
		Assert.Equal(aspect, camera.aspect, 4);
	}
}
