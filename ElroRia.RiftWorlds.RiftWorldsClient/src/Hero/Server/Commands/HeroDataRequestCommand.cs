/*
 * Turns a list of hero ids into a GetHeroDataRequest and hands it to SendServerMessageSignal as a
 * blocking GetHeroData message. The GetHeroDataResponse is handled separately.
 */
using System.Linq;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Commands
{
	public class HeroDataRequestCommand : Command<InternalList<long>>
	{
	    public override void Execute( InternalList<long> heroIds )
	    {
		    // ToList copies the ids into a new list for the request, so later changes to heroIds
		    // do not reach it.
		    var request = new GetHeroDataRequest()
		    {
				HeroIds = heroIds.ToList()
			};

            var signal = SignalRegistry.Get<SendServerMessageSignal>();
            
		    signal.Dispatch( GameCommands.GetHeroData, request, NetworkRequestTypes.Blocking );
	    }
	}
}
