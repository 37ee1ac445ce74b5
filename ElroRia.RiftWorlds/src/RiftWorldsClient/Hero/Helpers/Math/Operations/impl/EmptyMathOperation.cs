/*
 * Math operation that ignores valueB and returns valueA unchanged.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math.Operations.impl
{
	public class EmptyMathOperation : api.IMathOperation
	{
		public float Execute(float valueA, float valueB)
		{
			return valueA;
		}
	}
}
