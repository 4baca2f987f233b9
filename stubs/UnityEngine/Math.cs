// Stand-in for the Unity engine: vectors, rotations, rectangles and random numbers, with only the
// members that the game's scripts, its example and this stand-in call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var rest = target - current;
			return rest.magnitude <= maxDistanceDelta ? target : current + rest * (maxDistanceDelta / rest.magnitude);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		internal Quaternion normalized
		{
			get
			{
				var n = MathF.Sqrt(x * x + y * y + z * z + w * w);
				return new Quaternion(x / n, y / n, z / n, w / n);
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var axis = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}

		/// <summary>Degrees about z, then x, then y.</summary>
		internal static Quaternion Euler(float x, float y, float z)
		{
			return Turn(new Vector3(0, 1, 0), y) * Turn(new Vector3(1, 0, 0), x) * Turn(new Vector3(0, 0, 1), z);
		}

		/// <summary>Turns z to forward, keeping y up (no roll).</summary>
		internal static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude == 0) return identity;
			var f = forward * (1 / forward.magnitude);
			return Euler(-MathF.Asin(f.y) * 180 / MathF.PI, MathF.Atan2(f.x, f.z) * 180 / MathF.PI, 0);
		}

		static Quaternion Turn(Vector3 axis, float degrees)
		{
			var half = degrees * MathF.PI / 360;
			var s = MathF.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public static class Random
	{
		static readonly System.Random dice = new System.Random(1);

		/// <summary>min included, max excluded; min when they are equal.</summary>
		public static int Range(int min, int max) { return dice.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)dice.NextDouble() * (max - min); }
	}
}
