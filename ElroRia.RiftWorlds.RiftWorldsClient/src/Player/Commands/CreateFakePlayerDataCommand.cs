/*
 * Creates a default local account through AccountModel and stores a player built from that
 * account's name and id in PlayerModel. The player has the tutorial marked finished and
 * StageInfos.Everything set. Both PvE and PvP energy are set to 9999 out of a limit of 9999 with a
 * next-regen timestamp of 0.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands
{
    internal class CreateFakePlayerDataCommand : Command
    {
        public override void Execute()
        {
            AccountModel accountModel = ModelRegistry.Get<AccountModel>();
            AccountVO accountVO = accountModel.CreateDefaultLocalAccount();

			PlayerProto fakePlayer = new PlayerProto
			{
				Name = accountVO.Name,
				PlayerId = accountVO.Id,
                TutorialFinished = true,
				StageInfo = StageInfos.Everything,
				PveEnergy = new PlayEnergyProto
				{
					Amount = 9999,
					Limit = 9999,
					TimestampNextRegen = 0,
					Type = EnergyTypes.PvEEnergy
				},
	            PvpEnergy = new PlayEnergyProto
	            {
		            Amount = 9999,
		            Limit = 9999,
		            TimestampNextRegen = 0,
		            Type = EnergyTypes.PvPEnergy
	            }
			};

            ModelRegistry.Get<PlayerModel>().AddOrUpdate(fakePlayer);
        }
    }
}
