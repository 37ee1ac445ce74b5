/*
 * Implements ISkillConfigurationProvider with no backing data. The skill lookup always comes back
 * empty and the load step does nothing, so the two members can be called in any order.
 */
#pragma warning disable 0109 
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services.External.impl
{
// --------------------------------------------------------------------------------------------------------------------
// Class DummySkillConfigurationProvider
// --------------------------------------------------------------------------------------------------------------------

public class DummySkillConfigurationProvider : ExternalService, ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services.External.api.ISkillConfigurationProvider
{

// ---------------------------------------------------------------------------
// Public methods
// ---------------------------------------------------------------------------
	#region ISkillConfigurationProvider implementation

	System.Collections.Generic.Dictionary<int, SkillConfigurationVO> ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services.External.api.ISkillConfigurationProvider.GetSkillConfigurations()
	{
		// The explicit interface implementation is reachable only through an
		// ISkillConfigurationProvider reference. Each call builds a new empty dictionary, so
		// entries a caller adds are not seen by later calls.
		return new System.Collections.Generic.Dictionary<int, SkillConfigurationVO> ();
	}

	/// <summary>
	/// The empty body loads nothing, so calling it first does not change what
	/// GetSkillConfigurations returns.
	/// </summary>
	public void EnsureLoaded()
	{

	}
	#endregion ISkillConfigurationProvider implementation

}
}
