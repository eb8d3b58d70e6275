// Stand-in for the Unity engine (4.x API): the value types, maths and enums that the game's scripts use.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	/// <summary>
	/// Only the euler angles that Transform keeps.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color operator +(Color c, Color d)
		{
			return new Color(c.r + d.r, c.g + d.g, c.b + d.b, c.a + d.a);
		}

		public static Color operator -(Color c, Color d)
		{
			return new Color(c.r - d.r, c.g - d.g, c.b - d.b, c.a - d.a);
		}

		public static Color operator *(Color c, float f)
		{
			return new Color(c.r * f, c.g * f, c.b * f, c.a * f);
		}

		public static Color operator /(Color c, float f)
		{
			return new Color(c.r / f, c.g / f, c.b / f, c.a / f);
		}

		public static bool operator ==(Color c, Color d)
		{
			return c.r == d.r && c.g == d.g && c.b == d.b && c.a == d.a;
		}

		public static bool operator !=(Color c, Color d)
		{
			return !(c == d);
		}

		public override bool Equals(object other)
		{
			return other is Color && this == (Color)other;
		}

		public override int GetHashCode()
		{
			return this.r.GetHashCode() ^ this.g.GetHashCode() ^ this.b.GetHashCode() ^ this.a.GetHashCode();
		}
	}

	/// <summary>
	/// Nothing is drawn, so a rectangle keeps nothing.
	/// </summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}

		/// <summary>
		/// With min above max this returns max, whereas Unity's Clamp tests the low bound first and
		/// returns min for a value below it.
		/// </summary>
		public static float Clamp(float value, float min, float max)
		{
			return System.Math.Min(System.Math.Max(value, min), max);
		}
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleAndCrop,
		ScaleToFit
	}

	public enum LightShadows
	{
		None,
		Hard,
		Soft
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
	}
}
