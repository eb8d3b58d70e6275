using UnityEngine;

/// <summary>
/// Scrolls the level list sideways with the pointer. MenuLevels asks isDragging() so that a release
/// that ends a drag opens no level.
/// </summary>
public class Drag : MonoBehaviour
{
	/// <summary>
	/// How far, in pixels, the pointer moves from the press before it counts as a drag, so a tap
	/// that shakes a little still opens its level.
	/// </summary>
	private const float DragThreshold = 10f;

	[SerializeField]
	private float minX;

	[SerializeField]
	private float maxX;

	private Vector3 pressPointer;

	private float offsetX;

	private bool dragging;

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			this.pressPointer = Input.mousePosition;
			// As dragObject's offset does, keeps the grabbed point of the list under the pointer.
			this.offsetX = base.transform.localPosition.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
		}
		if (Input.GetMouseButton(0))
		{
			if (Mathf.Abs(Input.mousePosition.x - this.pressPointer.x) > DragThreshold)
			{
				this.dragging = true;
			}
			float x = Mathf.Clamp(Camera.main.ScreenToWorldPoint(Input.mousePosition).x + this.offsetX, this.minX, this.maxX);
			base.transform.localPosition = new Vector3(x, base.transform.localPosition.y, base.transform.localPosition.z);
		}
		else
		{
			// Cleared here, after the release's pointer messages, so the release's Click still
			// sees the drag.
			this.dragging = false;
		}
	}

	public bool isDragging()
	{
		return this.dragging;
	}
}
