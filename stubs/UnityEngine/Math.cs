// Stand-in for the Unity engine: vectors, rotations, rectangles and random numbers that Z-Town's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	// exactly the fields x, y and z: ZombieSpawnAI assigns them one by one
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float) Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// degrees: z first, then x, then y, as in Unity
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);
		}

		// looks along forward with y up
		public static Quaternion LookRotation(Vector3 forward)
		{
			double yaw = Math.Atan2(forward.x, forward.z);
			double pitch = -Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return Euler((float) (pitch * 180 / Math.PI), (float) (yaw * 180 / Math.PI), 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			double angle = Math.Acos(Math.Min(dot, 1));
			float wa = 1 - t, wb = t;
			if (angle > 1e-4)
			{
				wa = (float) (Math.Sin(wa * angle) / Math.Sin(angle));
				wb = (float) (Math.Sin(wb * angle) / Math.Sin(angle));
			}
			return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			                      a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			                      a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			                      a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}

		private static Quaternion AngleAxis(float degrees, float x, float y, float z)
		{
			double half = degrees * Math.PI / 360;
			float s = (float) Math.Sin(half);
			return new Quaternion(x * s, y * s, z * s, (float) Math.Cos(half));
		}
	}

	// kept as given: nothing here renders, so it is never multiplied out
	public struct Matrix4x4
	{
		public Vector3 translation, scale;
		public Quaternion rotation;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { translation = pos, rotation = q, scale = s };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			// This stub prints the plain float values, unlike Unity, which shows each one with two
			// decimals.
			return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")";
		}
	}

	public static class Mathf
	{
		public static float Sin(float f)
		{
			return (float) Math.Sin(f);
		}

		public static float Cos(float f)
		{
			return (float) Math.Cos(f);
		}
	}

	public static class Random
	{
		private static System.Random source = new System.Random();

		public static int seed { set { source = new System.Random(value); } }	//the same seed repeats a run

		/// <summary>
		/// NextDouble never reaches 1, so this stub gives values in [0, 1), unlike Unity, where
		/// Random.value can also return 1.
		/// </summary>
		public static float value { get { return (float) source.NextDouble(); } }

		// max excluded
		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}

		/// <summary>
		/// Built on value, this stub never returns max, unlike Unity's float Range, which includes
		/// max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}
	}
}
