/*
 * Read-only table addressed by a column key and a row key; rows are counted per column, because
 * GetRowCount takes a column key.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Collections.api
{
	public interface IReadOnlyLookUpTable<in TColumnKeyType, in TRowKeyType, TValueType>
    {
        #region Interface: IReadOnlyLookUpTable

        TValueType GetValue(TColumnKeyType columnKey, TRowKeyType rowKey);

        bool TryGetValue(TColumnKeyType columnKey, TRowKeyType rowKey, out TValueType value);

        int GetColumnCount();

        int GetRowCount(TColumnKeyType columnKey);
        #endregion
    }
}
