/*
 * Tests the calibrate screen: the ball shows the tilt less the stored point, calibrating stores
 * the tilt, and Back or Escape reach the settings.
 */
using UnityEngine;
using Xunit;

public class CalibrateTests
{
	public CalibrateTests()
	{
		Scene.Reset();
		// The point is static in UserSettings, so zeroing it makes the ball first show the raw
		// tilt.
		UserSettings.setcalibrationPoint(new Vector3(0f, 0f, 0f));
	}

	[Fact]
	public void CalibrateStoresTheTiltAndRecentresTheBall()
	{
		Scene.CalibrateMenu();
		Host.Tilt(new Vector3(0.3f, -0.2f, -0.9f));
		Scene.Frames(10);
		Transform ball = GameObject.Find("m_point").transform;
		Assert.Equal(0.3f, ball.localPosition.x);
		Assert.Equal(-0.2f, ball.localPosition.y);
		Scene.Tap("m_calibrate");
		Assert.Equal(0.3f, UserSettings.getcalibrationPoint().x);
		// With the tilt equal to the stored point, 0.3 less 0.3 centres the ball.
		Assert.Equal(0f, ball.localPosition.x);
		Assert.Equal(0f, ball.localPosition.y);
	}

	[Fact]
	public void BackAndEscapeFadeOutToTheSettings()
	{
		Scene.CalibrateMenu();
		Scene.Frames(10);
		Scene.Tap("m_back");
		Scene.Frames(20);
		Assert.Equal("MenuSettings", Application.loadedLevelName);
		Scene.Reload();
		Scene.CalibrateMenu();
		Scene.Frames(10);
		Host.Press(KeyCode.Escape);
		Scene.Frames(20);
		Assert.Equal("MenuSettings", Application.loadedLevelName);
	}
}
