/*
 * Holds the game configuration given to its constructor and exposes it through a getter that
 * throws GameConfigException, rather than returning null, when no configuration was supplied.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Config.Service
{
    internal class GameConfigService : BaseService
    {
        private GameConfig gameConfig;

        public GameConfig GameConfig
        {
            get
            {
                if (gameConfig == null)
                {
                    throw new GameConfigException("Game config not found!");
                }
                return gameConfig;
            }
        }

        public GameConfigService(GameConfig config)
        {
            gameConfig = config;
        }
    }
}
