/*
 * Turns the daily dungeon progress response into client state. It stores the expiry time and
 * resolves the response's zone to world and zone entities through their services. It then builds
 * the dungeon zone from them and stores it in DungeonProgressModel before announcing the update.
 * DungeonConfigEntry maps this command to the GetDailyDungeonProgressData response.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.Factory;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.VOs;
using Com.Elroria.Riftworlds.Protobuf.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Commands.Server
{
    class DungeonDataResponseCommand : AGameServerMessageCommand<GetDailyDungeonProgressDataResponse>
    {
        public override void HandleResponse()
        {
            DungeonProgressModel model = ModelRegistry.Get<DungeonProgressModel>();
            // Setting the expiry also marks the model valid and registers it with
            // ExpirationService. Its OnExpired can later trigger a reload.
            model.ExpirationTimestamp = MessageObject.ExpireTimeStamp;

            // The proto zone is wrapped first so that its World and Id can key the two service
            // lookups.
            ZoneProgressVO zoneData = ZoneProgressVO.CreateWithProto(MessageObject.Zone);

            var worldService = ServiceRegistry.Get<WorldService>();
            IWorldEntity world = worldService.GetWorld(zoneData.World);

            var zoneService = ServiceRegistry.Get<BattleZoneService>();
            IZoneEntity<IBattleEntity> zone = zoneService.GetZone(zoneData.Id);

            DungeonZoneFactory zoneFactory = new DungeonZoneFactory();
            model.CurrentZone = zoneFactory.CreateZone(world, zone);
   
            Log.Info(LogCategory.NETWORK, 4, "Dungeon Data: Zone: " + zoneData + " Expires: " +  MessageObject.ExpireTimeStamp);

            var dungeonStateUpdatedSignal = SignalRegistry.Get<DungeonStateUpdatedSignal>();
            // This is dispatched last, after both model fields are set, so listeners see the new
            // zone and expiry together.
            dungeonStateUpdatedSignal.Dispatch();
        }
    }
}
