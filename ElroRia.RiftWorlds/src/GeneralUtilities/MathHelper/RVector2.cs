/*
 * Mutable pair of public floats. Both operators build a new vector and leave their operands
 * unchanged, and SquareMagnitude skips the square root, so (3, 4) gives 25.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.MathHelper
{
	using System;

	/// <summary>
	/// Engine-free 2D vector (grid sizes, screen sizes, drag positions).
	/// </summary>
	[Serializable]
	public class RVector2
	{
		public float x;
		public float y;

		public RVector2()
		{
		}

		public RVector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float SquareMagnitude()
		{
			return x * x + y * y;
		}

		public static RVector2 operator -(RVector2 a, RVector2 b)
		{
			return new RVector2(a.x - b.x, a.y - b.y);
		}

		public static RVector2 operator *(RVector2 a, float f)
		{
			return new RVector2(a.x * f, a.y * f);
		}
	}
}
