/*
 * Starts loading the logged-in account's heroes. It takes the account id from AccountModel, finds
 * that player's record in PlayerModel and dispatches its HeroIds on HeroDataRequestSignal.
 * HeroConfigEntry binds that signal to HeroDataRequestCommand, which asks the server for the data.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands
{
  class GetCurrentPlayerHeroCollectionCommand : Command
  {
    public override void Execute()
    {
      var accountModel = ModelRegistry.Get<AccountModel>();
      long accountId = accountModel.AccountVO.Id;
      // The player record is looked up by the same id as the account, so the account id doubles as
      // the player key.
      var playerVo = ModelRegistry.Get<PlayerModel>().Players[accountId];

      SignalRegistry<InternalList<long>>.Get<HeroDataRequestSignal>().Dispatch(playerVo.HeroIds);
    }
  }
}
