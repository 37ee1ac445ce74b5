/*
 * Attribute for fields that stores an allowed numeric range. The one-argument constructor sets Max
 * to float.MaxValue, so in effect only a minimum applies.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers
{
	[AttributeUsage(System.AttributeTargets.Field)]
	public class NumberValidatorAttribute : Attribute
	{
		public readonly float Min;
		public readonly float Max;

		public NumberValidatorAttribute(float min) 
        {
            this.Min = min;
            this.Max = float.MaxValue;
        }

        public NumberValidatorAttribute(float min, float max) 
        {
            this.Min = min;
            this.Max = max;
        }
	}
}
