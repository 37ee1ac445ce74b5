/*
 * Signal carrying one bool, bound to TrackDownloadBlockerCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals
{
	public class TrackDownloadBlockerSignal : Signal<Boolean>
	{
	}
}
