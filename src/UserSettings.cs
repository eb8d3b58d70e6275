using UnityEngine;

/// <summary>
/// The settings that the menus set and the game reads. The ones that menuDifficulty loads from
/// PlayerPrefs at start are written back under the same keys, so a change outlives the scene.
/// </summary>
public static class UserSettings
{
	private static int shadowsState;

	/// <summary>
	/// The volume saved on mute, which unmuting restores.
	/// </summary>
	private static float stateSound = 1f;

	private static bool pauseState;

	private static Vector3 calibrationPoint;

	public static int getShadowsState()
	{
		return shadowsState;
	}

	public static void setShadowsState(int state)
	{
		shadowsState = state;
		PlayerPrefs.SetInt("Shadows", state);
	}

	public static void setSensitivity(float sensitivity)
	{
		PlayerPrefs.SetFloat("Sensitivity", sensitivity);
	}

	public static void setStateCameraMovement(int state)
	{
		PlayerPrefs.SetInt("CameraMotion", state);
	}

	public static void setSwapXYAxis(int state)
	{
		PlayerPrefs.SetInt("InvertAxis", state);
	}

	public static float getStateSound()
	{
		return stateSound;
	}

	public static void setStateSound(float volume)
	{
		stateSound = volume;
	}

	public static void setPauseState(bool paused)
	{
		pauseState = paused;
	}

	public static Vector3 getcalibrationPoint()
	{
		return calibrationPoint;
	}

	public static void setcalibrationPoint(Vector3 point)
	{
		calibrationPoint = point;
	}
}
