/*
 * A grid coordinate stored as a value type. Equals, == and != compare X and Y, and the hash comes
 * from the same two fields, so equal cells always hash alike.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers
{
	/// <summary>
	/// A grid coordinate. Compared by value, so it can key grids and dictionaries.
	/// </summary>
	[Serializable]
	public struct Cell : IEquatable<Cell>
	{
		public static readonly Cell Zero = new Cell(0, 0);

		public int X;
		public int Y;

		public Cell(int x, int y)
		{
			X = x;
			Y = y;
		}

		public bool Equals(Cell other)
		{
			return X == other.X && Y == other.Y;
		}

		public override bool Equals(object obj)
		{
			return obj is Cell && Equals((Cell)obj);
		}

		public override int GetHashCode()
		{
			// Multiplication binds before XOR, so Cell(1,2) hashes to 397 ^ 2 = 399. A large X
			// wraps silently in an unchecked context.
			return X * 397 ^ Y;
		}

		public static bool operator ==(Cell a, Cell b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(Cell a, Cell b)
		{
			return !a.Equals(b);
		}

		public override string ToString()
		{
			return X + "," + Y;
		}
	}
}
