/*
 * Declares a contract for objects with a settable integer Id and paired Register/UnRegister
 * operations.
 */
namespace ElroRia.RiftWorlds.Communication.Entity
{
    public interface IRegistryEntity
    {
        int Id { get; set; }
        void Register();
        void UnRegister();
    }
}
