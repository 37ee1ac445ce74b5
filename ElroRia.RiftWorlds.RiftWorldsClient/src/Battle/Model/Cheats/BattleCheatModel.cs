/*
 * Holds battle cheat flags. HideFightPhaseUI can be set only from within this assembly, for
 * example by HideFightPhaseUICheatCommand.
 */
using ElroRia.RiftWorlds.Communication.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Cheats
{
    public class BattleCheatModel : BaseModel
    {
        public bool HideFightPhaseUI { get; internal set; }
    }
}
