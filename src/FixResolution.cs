/*
 * Adjusts an orthographic camera once at start so the view fits a chosen aspect ratio.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class FixResolution : MonoBehaviour
{
	[SerializeField]
	private float virtualAspectRatio;

	[SerializeField]
	private ScaleMode scaleMode;

	private void Start()
	{
		float screenAspect = (float)Screen.width / Screen.height;
		if (base.camera.isOrthoGraphic)
		{
			switch (this.scaleMode)
			{
			case ScaleMode.ScaleAndCrop:
				// Keeps the visible width of the virtual aspect: with 1.5 virtual on a 1.78
				// screen, the size shrinks by a factor of 0.84.
				base.camera.orthographicSize *= this.virtualAspectRatio / screenAspect;
				break;
			case ScaleMode.ScaleToFit:
				if (this.virtualAspectRatio <= screenAspect)
				{
					return;
				}
				base.camera.orthographicSize *= this.virtualAspectRatio / screenAspect;
				break;
			case ScaleMode.StretchToFill:
				base.camera.aspect = this.virtualAspectRatio;
				break;
			}
		}
	}
}
