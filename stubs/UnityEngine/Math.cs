// Stand-in for the Unity engine (not Unity's code): vectors, rotations, rectangles, colours, Mathf
// and Random, as the game's scripts use them.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }

		/// <summary>
		/// Prints at most three decimals and drops trailing zeros, so (1, 2.5); Unity instead
		/// prints a fixed number of decimals for each part.
		/// </summary>
		public override string ToString ()
		{
			return "(" + Mathf.Text (x) + ", " + Mathf.Text (y) + ")";
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		/// <summary>
		/// The point t of the way from a to b, t clamped to 0..1.
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp (t, 0f, 1f);
		}

		public override string ToString ()
		{
			return "(" + Mathf.Text (x) + ", " + Mathf.Text (y) + ", " + Mathf.Text (z) + ")";
		}
	}

	/// <summary>
	/// A rotation, held as Euler angles in degrees (0 to 360), applied z, then x, then y.
	/// </summary>
	public struct Quaternion
	{
		Vector3 euler;

		internal Quaternion (Vector3 eulerAngles)
		{
			euler = new Vector3 (Wrap (eulerAngles.x), Wrap (eulerAngles.y), Wrap (eulerAngles.z));
		}

		public Vector3 eulerAngles { get { return euler; } }

		public static Vector3 operator * (Quaternion rotation, Vector3 v)
		{
			double z = rotation.euler.z * Math.PI / 180, x = rotation.euler.x * Math.PI / 180, y = rotation.euler.y * Math.PI / 180;
			double x1 = v.x * Math.Cos (z) - v.y * Math.Sin (z), y1 = v.x * Math.Sin (z) + v.y * Math.Cos (z), z1 = v.z;
			double y2 = y1 * Math.Cos (x) - z1 * Math.Sin (x), z2 = y1 * Math.Sin (x) + z1 * Math.Cos (x);
			return new Vector3 ((float)(x1 * Math.Cos (y) + z2 * Math.Sin (y)), (float)y2, (float)(-x1 * Math.Sin (y) + z2 * Math.Cos (y)));
		}

		static float Wrap (float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}

		/// <summary>
		/// Prints the wrapped Euler angles, unlike Unity, whose Quaternion prints its four x, y, z,
		/// w parts.
		/// </summary>
		public override string ToString ()
		{
			return euler.ToString ();
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float yMin { get { return y; } }
		public float yMax { get { return y + height; } }

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return "(x " + Mathf.Text (x) + ", y " + Mathf.Text (y) + ", width " + Mathf.Text (width) + ", height " + Mathf.Text (height) + ")";
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1, 0, 0, 1); } }

		public override string ToString ()
		{
			return "(" + Mathf.Text (r) + ", " + Mathf.Text (g) + ", " + Mathf.Text (b) + ", alpha " + Mathf.Text (a) + ")";
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int Clamp (int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static float Max (float a, float b) { return Math.Max (a, b); }
		public static float Min (float a, float b) { return Math.Min (a, b); }
		public static int FloorToInt (float f) { return (int)Math.Floor (f); }

		/// <summary>
		/// Rounds to the nearest whole number; a half goes to the even one.
		/// </summary>
		public static int RoundToInt (float f) { return (int)Math.Round (f); }

		internal static string Text (float f)
		{
			return (f == 0 ? 0 : f).ToString ("0.###", CultureInfo.InvariantCulture);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// A whole number from min up to, not including, max.
		/// </summary>
		public static int Range (int min, int max)
		{
			return max <= min ? min : random.Next (min, max);
		}

		/// <summary>
		/// This float Range never returns max, since NextDouble stays below 1, whereas Unity's
		/// float Range includes max.
		/// </summary>
		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}
}
