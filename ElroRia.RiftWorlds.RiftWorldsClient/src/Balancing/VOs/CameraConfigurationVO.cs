/*
 * Serializable camera setup: position, pivot point and field of view.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
	[Serializable]
	public class CameraConfigurationVO
	{
		public RVector3 Position;

		public RVector3 Pivot;

		public float FieldOfView;
	}
}
