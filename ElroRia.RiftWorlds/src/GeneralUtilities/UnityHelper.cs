namespace ElroRia.RiftWorlds.GeneralUtilities
{
	/// <summary>
	/// Solves the dependency issue to the UnityEngine.
	/// The method can be set in the application entry point.
	/// </summary>
	public delegate object InstantiateDelegate(object obj);

	/// <summary>
	/// Instantiate stays null until assigned, and calling it earlier throws NullReferenceException.
	/// </summary>
	public static class UnityHelper
	{
		/// <summary>
		/// Equivalent to the UnityEngine.Instantiate method
		/// </summary>
		public static InstantiateDelegate Instantiate;
	}
}
