/*
 * Supplies a fixed placeholder balancing version: version 0 with a fixed author and comment,
 * stamped with the time of each call.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl {
	using ElroRia.RiftWorlds.Communication.Services;

	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

	public class DummyBalancingVersionProvider : ExternalService, IBalancingVersionProvider {
		public BalancingVersionVO GetVersion() {
			// The constructor stamps the current local time and sets Author, which the initializer
			// then replaces; Timestamp keeps the constructor's value.
			return new BalancingVersionVO(0) {
			                                 	Version = 0,
			                                 	Author = "Unkown",
			                                 	Comment = "Dummy Version"
			                                 };
		}
	}
}
