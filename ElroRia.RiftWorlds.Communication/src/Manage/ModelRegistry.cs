namespace ElroRia.RiftWorlds.Communication.Manage
{
	using System;
	using System.Collections.Generic;
	using ElroRia.RiftWorlds.GeneralUtilities.Logging;
	using Model;

	/// <summary>
	/// One model per type, keyed by the type it is bound under.
	/// </summary>
	public static class ModelRegistry
	{
		private static Dictionary<Type, BaseModel> modelMap = new Dictionary<Type, BaseModel>();

		/// <summary>
		/// As in ServiceRegistry, a second binding of the same type only logs a warning and keeps
		/// the first.
		/// </summary>
		public static void Bind<T>(T model) where T : BaseModel
		{
			try
			{
				modelMap.Add(typeof(T), model);
			}
			catch (Exception ex)
			{
				Log.Warning(LogCategory.Framework, 1, ex.Message);
			}
		}

		public static void UnBind<T>() where T : BaseModel
		{
			modelMap.Remove(typeof(T));
		}

		/// <summary>
		/// Null when nothing is bound under exactly T.
		/// </summary>
		public static T Get<T>() where T : BaseModel
		{
			BaseModel model;
			modelMap.TryGetValue(typeof(T), out model);
			return model as T;
		}

		public static Dictionary<Type, BaseModel>.Enumerator GetEnumerator()
		{
			return modelMap.GetEnumerator();
		}
	}
}
