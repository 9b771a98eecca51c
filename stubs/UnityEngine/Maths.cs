// Stand-in for the Unity engine's vector and rotation maths, not the engine. Angles are in degrees;
// Euler angles turn about Z, then X, then Y, as in Unity.
using System;
using System.Globalization;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion Euler(float x, float y, float z) {
			return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);
		}

		// The rotation whose forward (Z) axis points along forward, with no roll.
		internal static Quaternion LookRotation(Vector3 forward) {
			// A zero forward gives a zero length here and NaN angles, while Unity's LookRotation
			// logs that the viewing vector is zero and returns the identity rotation.
			double length = Math.Sqrt(forward.x * forward.x + forward.y * forward.y + forward.z * forward.z);
			return Euler((float)(-Math.Asin(forward.y / length) * Mathf.Rad2Deg), (float)(Math.Atan2(forward.x, forward.z) * Mathf.Rad2Deg), 0);
		}

		static Quaternion Turn(float ax, float ay, float az, float degrees) {
			float half = degrees * Mathf.Deg2Rad / 2, sin = (float)Math.Sin(half);
			return new Quaternion(ax * sin, ay * sin, az * sin, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
				double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians) {
			double degrees = radians * Mathf.Rad2Deg % 360;
			return (float)(degrees < 0 ? degrees + 360 : degrees);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			// v + 2w(u x v) + 2u x (u x v), with u the vector part of q.
			var t = new Vector3(2 * (q.y * v.z - q.z * v.y), 2 * (q.z * v.x - q.x * v.z), 2 * (q.x * v.y - q.y * v.x));
			return v + t * q.w + new Vector3(q.y * t.z - q.z * t.y, q.z * t.x - q.x * t.z, q.x * t.y - q.y * t.x);
		}
	}

	public static class Mathf {
		internal const float Deg2Rad = (float)(Math.PI / 180), Rad2Deg = (float)(180 / Math.PI);

		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Clamp(t, 0, 1);
		}

		public static float Clamp(float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}
	}
}
