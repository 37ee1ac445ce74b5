namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model {
	using ElroRia.RiftWorlds.Communication.Model;

	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

	/// <summary>
	/// Stores the data belonging to the last saved grid setup.
	/// </summary>
	///
	/// <seealso cref="ElroRia.RiftWorlds.Communication.Model.BaseModel" />
	public class SavedGridModel : BaseModel {
		public GridSavedZoneConfigurationVO currentSavedConfiguration;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public SavedGridModel() {
			// Never null, so the save command can clear and fill it directly.
			this.currentSavedConfiguration = new GridSavedZoneConfigurationVO();
		}
	}
}
