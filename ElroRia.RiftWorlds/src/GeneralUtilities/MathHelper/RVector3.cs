namespace ElroRia.RiftWorlds.GeneralUtilities.MathHelper
{
	using System;

	/// <summary>
	/// Engine-free 3D vector of the battle logic. A reference type: Normalize works in place, so
	/// callers copy with the copy constructor where needed.
	/// </summary>
	[Serializable]
	public class RVector3
	{
		public float x;
		public float y;
		public float z;

		public RVector3()
		{
		}

		public RVector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public RVector3(RVector3 other)
		{
			x = other.x;
			y = other.y;
			z = other.z;
		}

		/// <summary>
		/// A new zero vector on every call, so it can be accumulated into.
		/// </summary>
		public static RVector3 Zero
		{
			get { return new RVector3(); }
		}

		public float Magnitude()
		{
			return (float)Math.Sqrt(x * x + y * y + z * z);
		}

		public void Normalize()
		{
			float magnitude = Magnitude();
			if (magnitude > 0f)
			{
				x /= magnitude;
				y /= magnitude;
				z /= magnitude;
			}
		}

		public static float Dot(RVector3 a, RVector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		/// <summary>
		/// Dot product of the two directions (both normalised), clamped to -1..1 for Acos.
		/// </summary>
		public static float DotClamped(RVector3 a, RVector3 b)
		{
			RVector3 na = new RVector3(a);
			RVector3 nb = new RVector3(b);
			na.Normalize();
			nb.Normalize();
			return Dot(na, nb).Clamp(-1f, 1f);
		}

		public static float Distance(RVector3 a, RVector3 b)
		{
			return (a - b).Magnitude();
		}

		/// <summary>
		/// Angle between the two directions in degrees (0..180).
		/// </summary>
		public static float Angle(RVector3 a, RVector3 b)
		{
			return (float)(Math.Acos(DotClamped(a, b)) * 180.0 / Math.PI);
		}

		/// <summary>
		/// The point of segment a-b nearest to p; t is its position along the segment (0 at a, 1 at b).
		/// </summary>
		public static RVector3 NearestVectorOnLineSegment(RVector3 a, RVector3 b, RVector3 p, out float t)
		{
			RVector3 segment = b - a;
			float lengthSquared = Dot(segment, segment);
			t = lengthSquared > 0f ? (Dot(p - a, segment) / lengthSquared).Clamp(0f, 1f) : 0f;
			return a + segment * t;
		}

		public static RVector3 operator +(RVector3 a, RVector3 b)
		{
			return new RVector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static RVector3 operator -(RVector3 a, RVector3 b)
		{
			return new RVector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static RVector3 operator *(RVector3 a, float f)
		{
			return new RVector3(a.x * f, a.y * f, a.z * f);
		}

		public static RVector3 operator /(RVector3 a, float f)
		{
			return new RVector3(a.x / f, a.y / f, a.z / f);
		}
	}
}
