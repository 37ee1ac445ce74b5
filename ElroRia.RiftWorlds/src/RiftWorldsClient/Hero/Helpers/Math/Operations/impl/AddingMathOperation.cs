/*
 * Math operation that returns the sum of its two operands.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math.Operations.impl
{
	public class AddingMathOperation : api.IMathOperation
	{
		public float Execute(float valueA, float valueB)
		{
			return valueA + valueB;
		}
	}
}
