/*
 * Replaces the waves in the wave model with the given list: the model is reinitialized first, then
 * the new waves are added.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Commands
{
    class SetWavesCommand : Command<IReadyOnlyList<IWaveEntity>>
    {
        public override void Execute(IReadyOnlyList<IWaveEntity> waves)
        {
            WaveModel waveModel = ModelRegistry.Get<WaveModel>();
            waveModel.ReInitialize();
            waveModel.AddWaves(waves);
        }
    }
}
