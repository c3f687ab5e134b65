// Stand-in for the Unity engine's vector and rotation types (the engine is the host and is not
// rebuilt here). The math is handed on to System.Numerics.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0f, 1f, 0f); }
		}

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

		public static implicit operator System.Numerics.Vector3(Vector3 v)
		{
			return new System.Numerics.Vector3(v.x, v.y, v.z);
		}

		/// <summary>
		/// Moves at most maxDistanceDelta toward target, never past it.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var distance = System.Numerics.Vector3.Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(System.Numerics.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(System.Numerics.Quaternion.Identity); }
		}

		/// <summary>
		/// The rotation that turns the z axis to forward with y as near upwards as it can be;
		/// identity for a zero forward.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			if (forward.x == 0f && forward.y == 0f && forward.z == 0f)
			{
				return identity;
			}
			var f = System.Numerics.Vector3.Normalize(forward);
			var right = System.Numerics.Vector3.Normalize(System.Numerics.Vector3.Cross(upwards, f));
			var up = System.Numerics.Vector3.Cross(f, right);
			var m = new System.Numerics.Matrix4x4(right.X, right.Y, right.Z, 0f, up.X, up.Y, up.Z, 0f, f.X, f.Y, f.Z, 0f, 0f, 0f, 0f, 1f);
			return new Quaternion(System.Numerics.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			var from = new System.Numerics.Quaternion(a.x, a.y, a.z, a.w);
			var to = new System.Numerics.Quaternion(b.x, b.y, b.z, b.w);
			return new Quaternion(System.Numerics.Quaternion.Slerp(from, to, Math.Clamp(t, 0f, 1f)));
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00}, {w:0.00})");
		}
	}
}
