namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api
{
	/// <summary>
	/// Loads the PvE worlds and waves; PvE needs nothing beyond the shared battle loading.
	/// </summary>
	public interface IPvEConfigurationProvider : IBaseBattleConfigurationProvider
	{
	}
}
