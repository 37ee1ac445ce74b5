/*
 * Serializable camera setup with position and pivot vectors and a field of view; unlike the other
 * VOs, it has no spreadsheet column bindings.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Camera.Balancing.VOs
{
	[Serializable]
	public class CameraConfigurationVO
	{
		public GeneralUtilities.MathHelper.RVector3 Position;
		public GeneralUtilities.MathHelper.RVector3 Pivot;
		public float FieldOfView;
	}
}
