namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	using System;
	using System.Reflection;


	public static class EnumExtension
	{
		/// <summary>
		/// Returns the attribute of the given type that is attached to the enum value
		/// </summary>
		/// <typeparam name="TAttributeType">The attribute you want to extract</typeparam>
		/// <param name="enumValue">The enum value to extract the description from</param>
		/// <returns>The attribute</returns>
		public static TAttributeType GetAttribute<TAttributeType>(this Enum enumValue) where TAttributeType : Attribute
		{
			TAttributeType result;

			result = default(TAttributeType);

			Type type = enumValue.GetType();

			var memInfoArray = type.GetMember(enumValue.ToString());

			if (memInfoArray.Length > 0)
			{
				MemberInfo mInfo = memInfoArray[0];

				result = mInfo.GetAttribute<TAttributeType>(true);
			}

			return result;
		}
	}
}
