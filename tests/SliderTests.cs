/*
 * Drags the sensitivity knob through the test host and checks where it stops. It also checks that
 * the saved sensitivity survives a reload into the difficulty menu.
 */
using UnityEngine;
using Xunit;

public class SliderTests
{
	public SliderTests()
	{
		Scene.Reset();
	}

	/// <summary>
	/// The sensitivity knob on its bar, x limits ±maxX, pressed at the screen's centre and dragged
	/// along x by the given pixels.
	/// </summary>
	private static Transform DragKnob(float maxX, float pixels)
	{
		GameObject knob = new GameObject("Knob");
		knob.transform.parent = new GameObject("Bar").transform;
		dragObject slider = knob.AddComponent<dragObject>();
		Host.Fill(slider, "minX", -maxX);
		Host.Fill(slider, "maxX", maxX);
		Host.Pointer(knob, Scene.Centre, true);
		Scene.Frames(1);
		Host.Pointer(knob, new Vector3(Scene.Centre.x + pixels, Scene.Centre.y, 0f), true);
		Scene.Frames(1);
		return knob.transform;
	}

	[Fact]
	public void TheDraggedSensitivityIsKeptByTheNextMenuStart()
	{
		Transform knob = SliderTests.DragKnob(1.4f, 72f);
		Assert.Equal(1f, knob.localPosition.x, 4);
		// The release point 712 is the centre 640 plus the same 72 pixels, so it is where the drag
		// ended.
		Host.Pointer(knob.gameObject, new Vector3(712f, 360f, 0f), false);
		Scene.Frames(1);
		Scene.Reload();
		Scene.DifficultyMenu();
		Scene.Frames(1);
		// 2.3 / 2.6 is (1 + 1.3) / 2.6, which is x = 1 placed on the span -1.3..1.3.
		Assert.Equal(2.3f / 2.6f, PlayerPrefs.GetFloat("Sensitivity"), 4);
	}

	[Theory]
	[InlineData(2f, 600f, 1.4f)]
	[InlineData(1.4f, 600f, 1.3f)]
	[InlineData(1.4f, -600f, -1.3f)]
	public void TheKnobIsHeldAt14AndPulledInsideItsLimits(float maxX, float pixels, float x)
	{
		// With limits ±1.4 the knob stops at ±1.3, inside them. With limits ±2 it stops at 1.4.
		Assert.Equal(x, SliderTests.DragKnob(maxX, pixels).localPosition.x, 4);
	}
}
