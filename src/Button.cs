using System;
using UnityEngine;

/// <summary>
/// The sprite button of every menu. It turns the engine's pointer messages on its object into
/// events, each with the pointer's screen position, so the menus keep their press logic in one place.
/// </summary>
public class Button : MonoBehaviour
{
	public event Action<Button, Vector3> Click;

	public event Action<Button, Vector3> ClickDown;

	public event Action<Button, Vector3> ClickEnter;

	public event Action<Button, Vector3> ClickExit;

	public event Action<Button, Vector3> ClickMove;

	/// <summary>
	/// Released over the same button it was pressed on.
	/// </summary>
	private void OnMouseUpAsButton()
	{
		this.Raise(this.Click);
	}

	private void OnMouseDown()
	{
		this.Raise(this.ClickDown);
	}

	private void OnMouseEnter()
	{
		this.Raise(this.ClickEnter);
	}

	private void OnMouseExit()
	{
		this.Raise(this.ClickExit);
	}

	/// <summary>
	/// Each frame while the press that started here is held.
	/// </summary>
	private void OnMouseDrag()
	{
		this.Raise(this.ClickMove);
	}

	private void Raise(Action<Button, Vector3> handler)
	{
		if (handler != null)
		{
			handler(this, Input.mousePosition);
		}
	}
}
