// Stand-in for Unity's math values: Vector2, Vector3, Quaternion, Mathf and Random.
using System;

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

		public static Vector2 down => new Vector2 (0, -1);
		public static Vector2 operator * (Vector2 a, float f) => new Vector2 (a.x * f, a.y * f);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 ();
		public static Vector3 left => new Vector3 (-1, 0);
		public static Vector3 right => new Vector3 (1, 0);
		public float magnitude => (float) Math.Sqrt (x * x + y * y + z * z);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);

		public static Vector3 MoveTowards (Vector3 from, Vector3 to, float step)
		{
			var d = to - from;
			return d.magnitude <= step ? to : from + d * (step / d.magnitude);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion ();
	}

	public static class Mathf
	{
		public static bool Approximately (float a, float b) => Math.Abs (a - b) < Math.Max (1e-6f * Math.Max (Math.Abs (a), Math.Abs (b)), float.Epsilon * 8);
	}

	public static class Random
	{
		// Seeded, so that a run of the start repeats itself.
		static System.Random random = new System.Random (1);
		public static int Range (int min, int max) => random.Next (min, max);
		/// <summary>
		/// Unlike Unity's float Range, which can return max, this one never does, because
		/// NextDouble stays below 1.
		/// </summary>
		public static float Range (float min, float max) => min + (float) random.NextDouble () * (max - min);
	}
}
