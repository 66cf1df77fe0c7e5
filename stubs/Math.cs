// Stand-in for the engine's Vector3, Quaternion, Mathf and Random (Unity itself is not here).
// Only the members the game's scripts call, with the math the engine documents: angles in degrees,
// Euler applied z, then x, then y; Lerp clamps t; MoveTowards never overshoots; the int Range
// excludes its top. No matrices, no scale, no float Range.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public float sqrMagnitude => x * x + y * y + z * z;
		internal float magnitude => (float)Math.Sqrt(sqrMagnitude);

		internal static Vector3 Cross(Vector3 a, Vector3 b) =>
			new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float dist = d.magnitude;
			if (dist <= maxDistanceDelta || dist == 0) return target;
			return current + d * (maxDistanceDelta / dist);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			Vector3 n = axis * (1 / axis.magnitude) * (float)Math.Sin(half);
			return new Quaternion(n.x, n.y, n.z, (float)Math.Cos(half));
		}

		public static Quaternion Euler(float x, float y, float z) =>
			AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, Vector3.forward);

		internal static Quaternion LookRotation(Vector3 forward, Vector3 up)
		{
			// A zero forward vector gives NaN components in this stub, where Unity logs a warning
			// and returns the identity rotation.
			Vector3 f = forward * (1 / forward.magnitude);
			Vector3 r = Vector3.Cross(up, f);
			r = r * (1 / r.magnitude);
			Vector3 u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float s2 = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / s2, (f.y + u.z) / s2, s2 / 4, (r.y - u.x) / s2);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
			float wa = 1 - t, wb = t;
			if (dot < 0.9995f)
			{
				double theta = Math.Acos(dot), sin = Math.Sin(theta);
				wa = (float)(Math.Sin((1 - t) * theta) / sin);
				wb = (float)(Math.Sin(t * theta) / sin);
			}
			Quaternion q = new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
			float len = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / len, q.y / len, q.z / len, q.w / len);
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
	}
}
