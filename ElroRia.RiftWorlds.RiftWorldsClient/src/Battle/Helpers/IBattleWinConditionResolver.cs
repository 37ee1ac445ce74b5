/*
 * Internal contract with one parameterless void check, so results can only surface through side
 * effects.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers
{
    internal interface IBattleWinConditionResolver
    {
        #region '=== PUBLIC METHODS ==='

        void CheckWinConditions();

        #endregion
    }
}
