namespace ElroRia.RiftWorlds.Communication.Manage
{
	using System;
	using System.Collections.Generic;
	using ElroRia.RiftWorlds.GeneralUtilities.Logging;
	using Services;

	/// <summary>
	/// The external providers, each bound under the interface it is requested by.
	/// </summary>
	public static class ExternalDependenciesRegistry
	{
		private static Dictionary<Type, ExternalService> serviceMap = new Dictionary<Type, ExternalService>();

		/// <summary>
		/// As in ServiceRegistry, a second binding of the same interface only logs a warning and
		/// keeps the first.
		/// </summary>
		public static void Bind(Type interfaceType, ExternalService implementation)
		{
			try
			{
				serviceMap.Add(interfaceType, implementation);
			}
			catch (Exception ex)
			{
				Log.Warning(LogCategory.Framework, 1, ex.Message);
			}
		}

		/// <summary>
		/// Null when nothing is bound under T, or the bound provider does not implement it.
		/// </summary>
		public static T Get<T>() where T : class
		{
			ExternalService service;
			serviceMap.TryGetValue(typeof(T), out service);
			return service as T;
		}
	}
}
