/*
 * Internal contract whose single void method receives the winning side as a Teams value.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    internal interface IBattleResultReporter
    {
        #region '=== PUBLIC METHODS ==='

        void Report(Teams winner);

        #endregion
    }
}
