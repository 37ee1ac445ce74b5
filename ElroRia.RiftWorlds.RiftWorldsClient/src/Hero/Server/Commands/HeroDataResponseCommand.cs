/*
 * Converts each hero in a GetHeroDataResponse into a HeroVO and adds the batch to HeroModel. Only
 * then does it dispatch HeroDataReceivedSignal, so listeners find the new heroes already in the
 * model.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Server.Commands
{
	public class HeroDataResponseCommand : AGameServerMessageCommand<GetHeroDataResponse>
	{
	    public override void HandleResponse ()
	    {
			var heroes = new InternalList<HeroVO>();
			// A null hero list is treated as empty: the model still receives an empty batch and
			// the signal still fires.
			if(this.MessageObject.Heroes != null)
			{
				for( var i = 0; i < this.MessageObject.Heroes.Count; i++ )
				{
					heroes.Add( HeroVO.CreateWithProto( this.MessageObject.Heroes[i] ) );
				}
			}

		    var heroModel = ModelRegistry.Get<HeroModel>();
		    heroModel.AddHeroes( heroes );

		    var signal = SignalRegistry.Get<HeroDataReceivedSignal>();
		    signal.Dispatch();
	    }
	}
}
