using UnityEngine;

/// <summary>
/// The ball of the calibrate screen. It shows the device tilt less the stored calibration point, so
/// it sits at the centre when the device is held as it was when calibrated.
/// </summary>
public class CalibrateBall : MonoBehaviour
{
	private void Update()
	{
		Vector3 tilt = Input.acceleration - UserSettings.getcalibrationPoint();
		base.transform.localPosition = new Vector3(tilt.x, tilt.y, base.transform.localPosition.z);
	}

	/// <summary>
	/// The tilt read now, which MenuCalibrate stores as the new calibration point.
	/// </summary>
	public Vector3 positionToCalibrate()
	{
		return Input.acceleration;
	}
}
