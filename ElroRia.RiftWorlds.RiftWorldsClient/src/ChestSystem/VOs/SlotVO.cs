/*
 * Single-item slot that counts as empty when its item is null.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.VOs
{
    public class SlotVO<TItemType>
    {
        public TItemType Item;

        public bool IsEmpty
        {
            get { return Item == null; }
        }
    }
}
