// Stand-in for the Unity engine's maths types, handed on to System.Numerics: not the engine.
using System;
using N = System.Numerics;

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

		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z)
		{
		}

		internal N.Vector3 n
		{
			get { return new N.Vector3(x, y, z); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 forward
		{
			get { return new Vector3(0, 0, 1); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.n + b.n);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.n - b.n);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.n);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.n * d);
		}

		public static float Angle(Vector3 from, Vector3 to)
		{
			// Normalizing a zero vector divides by zero, so Angle gives NaN here, unlike Unity,
			// which returns 0.
			float cos = N.Vector3.Dot(N.Vector3.Normalize(from.n), N.Vector3.Normalize(to.n));
			return MathF.Acos(Math.Clamp(cos, -1f, 1f)) * 180f / MathF.PI;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return N.Vector3.Distance(a.n, b.n);
		}

		public override string ToString()
		{
			return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
		}
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		// Local forward (+z) turns to forward, local up (+y) toward upwards.
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			return new Quaternion { q = N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -forward.n, upwards.n)) };
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)) };
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;
	}
}
