/*
 * Predicate interface: Accepts tells whether one item passes the filter.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Filtering
{
	public interface IFilter<in TItemType>
	{
		bool Accepts(TItemType item);
	}
}
