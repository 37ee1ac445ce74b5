/*
 * Math operation that returns the product of its two operands.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math.Operations.impl
{
	public class MultiplicatingMathOperation : api.IMathOperation
	{
		public float Execute(float valueA, float valueB)
		{
			return valueA * valueB;
		}
	}
}
