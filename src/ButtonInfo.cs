using UnityEngine;

/// <summary>
/// Sits beside a level button's Button: the scene that the button opens.
/// </summary>
public class ButtonInfo : MonoBehaviour
{
	public string assignatedLevel;
}
