/*
 * Writable two-key table that adds a settable DefaultValue, SetValue by column and row key, and
 * ContainsValue to the read-only lookups.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.api
{
	public interface ILookUpTable<in TColumnKeyType, in TRowKeyType, TValueType> : IReadOnlyLookUpTable<TColumnKeyType, TRowKeyType, TValueType>
    {
        TValueType DefaultValue { get; set; }

        void SetValue(TColumnKeyType columnKey, TRowKeyType rowKey, TValueType value);

        bool ContainsValue(TColumnKeyType columnKey, TRowKeyType rowKey);
    }
}
