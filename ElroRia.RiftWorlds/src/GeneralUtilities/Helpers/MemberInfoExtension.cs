namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	using System;
	using System.Reflection;


	public static class MemberInfoExtension
	{
		/// <summary>
		/// This method is just for easy access to the attributes/
		/// It returns the attribute with the type given with the attribute
		/// </summary>
		/// <typeparam name="TAttributeType">The attribute you want to extract</typeparam>
		/// <param name="member">The member from which the attribute should be retrieved</param>
		/// <param name="inherit">Tells if the attribute should also be searched in inherit classes</param>
		/// <returns>The attribute</returns>
		public static TAttributeType GetAttribute<TAttributeType>(this MemberInfo member, bool inherit) where TAttributeType : Attribute
		{
			var attributes = member.GetCustomAttributes(typeof(TAttributeType), inherit);

			if (attributes.Length > 0)
			{
				return attributes[0] as TAttributeType;
			}

			return default(TAttributeType);
		}
	}
}
