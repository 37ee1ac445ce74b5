/*
 * Equality comparer for the MathOperations enum that compares values directly and hashes by each
 * value's integer, for use in dictionaries keyed by operation.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math.Helpers
{
	using System;
	using System.Collections.Generic;


	public class MathOperationsComparer : IEqualityComparer<MathOperations>
	{
		public static readonly MathOperationsComparer Instance = new MathOperationsComparer();


		public bool Equals(MathOperations operationTypeA, MathOperations operationTypeB)
		{
			return operationTypeA == operationTypeB;
		}

		public int GetHashCode(MathOperations operationType)
		{
			return (int)operationType;
		}
	}
}
