/*
 * Clamp returns min when val compares below min, max when it compares above max, and otherwise
 * val.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.MathHelper
{
	using System;
	

	public static class MathHelper
	{		
		public static T Clamp <T>(this T val, T min, T max) where T : IComparable<T>
		{
			if (val.CompareTo(min) < 0) return min;
			else if(val.CompareTo(max) > 0) return max;
			else return val;
		}
	}
}
