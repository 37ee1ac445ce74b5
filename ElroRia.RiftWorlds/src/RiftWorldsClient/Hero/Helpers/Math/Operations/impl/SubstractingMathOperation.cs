/*
 * Math operation that returns valueA minus valueB.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math.Operations.impl
{
	public class SubstractingMathOperation : api.IMathOperation
	{
		public float Execute(float valueA, float valueB)
		{
			return valueA - valueB;
		}
	}
}
