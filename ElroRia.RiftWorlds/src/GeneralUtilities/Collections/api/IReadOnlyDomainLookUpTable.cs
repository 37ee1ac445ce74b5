/*
 * Read side of a single-key table: look up one value, take the first, count the entries or list
 * them.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.api
{
	/// <summary>
	/// DomainLookUpTable without insertion
	/// </summary>
	public interface IReadOnlyDomainLookUpTable<in TKeyType, out TValueType>
	{
		TValueType GetValue(TKeyType key);

		TValueType GetFirstValue();

		int Count { get; }

		IReadyOnlyList<TValueType> GetEntries();
	}
}
