// Stand-in for Unity's math types (Unity can't run here): vectors, rotations, rectangles,
// colours, Mathf and Random.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public static readonly Vector2 zero = new Vector2 ();
	}

	/// <summary>
	/// Unity's Vector3 has an == that counts vectors a tiny distance apart as equal, but this stub
	/// defines no ==, so code here can only compare through the default struct Equals, which needs
	/// every field to match exactly.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static readonly Vector3 zero = new Vector3 ();

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		// Turns the forward axis to the direction, with no roll: a turn about the up axis (yaw),
		// then one about the side axis (pitch)
		public static Quaternion LookRotation (Vector3 forward) {
			float length = forward.magnitude;
			if (length < 1e-6f)
				return identity;
			double yaw = Math.Atan2 (forward.x, forward.z) / 2, pitch = -Math.Asin (forward.y / length) / 2;
			float sy = (float)Math.Sin (yaw), cy = (float)Math.Cos (yaw), sp = (float)Math.Sin (pitch), cp = (float)Math.Cos (pitch);
			return new Quaternion (cy * sp, sy * cp, -sy * sp, cy * cp);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;
	}

	public static class Mathf {
		public static float Ceil (float f) {
			return (float)Math.Ceiling (f);
		}

		public static int CeilToInt (float f) {
			return (int)Math.Ceiling (f);
		}

		public static int FloorToInt (float f) {
			return (int)Math.Floor (f);
		}

		public static int Max (int a, int b) {
			return Math.Max (a, b);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		// The max is excluded; an empty range gives min
		public static int Range (int min, int max) {
			return max <= min ? min : random.Next (min, max);
		}
	}
}
