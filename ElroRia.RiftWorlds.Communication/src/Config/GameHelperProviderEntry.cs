namespace ElroRia.RiftWorlds.Communication.Config
{
	using System;
	using Services;

	/// <summary>
	/// Names an interface of an external provider. The implementation is the program's own
	/// provider class: the concrete ExternalService with a parameterless constructor that
	/// implements the interface, looked up in the loaded assemblies. A class whose name starts
	/// with "Dummy" is taken only when there is no other; with none at all, NullExternalService.
	/// </summary>
	public class GameHelperProviderEntry
	{
		private Type implementation;

		public Type Interface { get; private set; }

		public Type Implementation
		{
			get
			{
				if (implementation == null)
				{
					implementation = FindImplementation(Interface);
				}
				return implementation;
			}
		}

		public GameHelperProviderEntry(Type interfaceType)
		{
			Interface = interfaceType;
		}

		private static Type FindImplementation(Type interfaceType)
		{
			Type dummy = null;
			foreach (Type type in GameConfig.LoadedTypes())
			{
				if (type.IsAbstract || !interfaceType.IsAssignableFrom(type)
					|| !typeof(ExternalService).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
				{
					continue;
				}

				if (!type.Name.StartsWith("Dummy"))
				{
					return type;
				}
				dummy = dummy ?? type;
			}
			return dummy ?? typeof(NullExternalService);
		}
	}
}
