/*
 * Divides valueA by valueB, returning 0 instead of infinity or NaN when valueB is zero.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math.Operations.impl
{
	public class DividingMathOperation : api.IMathOperation
	{
		public float Execute(float valueA, float valueB)
		{
			return valueB == 0.0f ? 0.0f : valueA / valueB;
		}
	}
}
