// Stand-in for the Unity 4 engine (not Unity): its value types and maths, with only the members the
// game's scripts call. Rotations follow Unity's numbers (Euler angles applied Z, X, then Y).
using Num = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// A record struct, so == compares x, y and z exactly. Unity's Vector3 == treats vectors closer
	/// than a tiny distance as equal.
	/// </summary>
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		internal Num.Vector3 N { get { return new Num.Vector3(x, y, z); } }
		internal static Vector3 From(Num.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.N + b.N); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.N - b.N); }
		public static Vector3 operator *(Vector3 a, float d) { return From(a.N * d); }
		public static float Distance(Vector3 a, Vector3 b) { return Num.Vector3.Distance(a.N, b.N); }
	}

	/// <summary>
	/// == is exact here; Unity's Quaternion == counts rotations whose dot product is nearly 1 as
	/// equal.
	/// </summary>
	public record struct Quaternion(float x, float y, float z, float w)
	{
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		Num.Quaternion N { get { return new Num.Quaternion(x, y, z, w); } }
		static Quaternion From(Num.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

		public static Quaternion Euler(float x, float y, float z)
		{
			return From(Num.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		}
		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return From(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis.N), angle * Mathf.Deg2Rad));
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			var z = Num.Vector3.Normalize(forward.N);
			var x = Num.Vector3.Normalize(Num.Vector3.Cross(Vector3.up.N, z));
			var y = Num.Vector3.Cross(z, x);
			return From(Num.Quaternion.CreateFromRotationMatrix(new Num.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion Inverse(Quaternion q) { return From(Num.Quaternion.Inverse(q.N)); }

		public static float Angle(Quaternion a, Quaternion b)
		{
			float dot = System.Math.Min(System.Math.Abs(Num.Quaternion.Dot(a.N, b.N)), 1f);
			return dot > 0.999999f ? 0 : (float)System.Math.Acos(dot) * 2 * Mathf.Rad2Deg;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return From(a.N * b.N); }
		public static Vector3 operator *(Quaternion q, Vector3 v) { return Vector3.From(Num.Vector3.Transform(v.N, q.N)); }

		public Vector3 eulerAngles
		{
			get
			{
				float ex = (float)System.Math.Asin(System.Math.Clamp(2 * (w * x - y * z), -1f, 1f));
				float ey = (float)System.Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				float ez = (float)System.Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Mathf.Degrees(ex), Mathf.Degrees(ey), Mathf.Degrees(ez));
			}
		}
	}

	/// <summary>
	/// Equality here is exact per channel, while Unity's Color == compares approximately, as it
	/// does for vectors.
	/// </summary>
	public record struct Color(float r, float g, float b, float a);

	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf
	{
		public const float Deg2Rad = (float)(System.Math.PI / 180);
		public const float Rad2Deg = (float)(180 / System.Math.PI);

		public static float Clamp01(float value) { return System.Math.Clamp(value, 0f, 1f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		// Unity reads angles back in 0-360.
		internal static float Degrees(float radians) { return ((radians * Rad2Deg) % 360 + 360) % 360; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}
}
