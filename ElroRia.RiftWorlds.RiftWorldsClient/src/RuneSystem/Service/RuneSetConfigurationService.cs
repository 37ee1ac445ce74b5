/*
 * Loads the rune set array once, in the constructor, from IRuneSetConfigurationProvider. Name, id
 * and list queries are then answered by linear scans over that cached array.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service.External.api;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service
{
	public class RuneSetConfigurationService : BaseService
	{
		private RuneSetVO[] runeSets;

		public RuneSetConfigurationService()
		{
			runeSets = ExternalDependenciesRegistry.Get<IRuneSetConfigurationProvider>().
							   GetRuneSetConfigurations();
		}
		
	    public IEnumerable<string> GetRuneSetNames()
	    {
	    	List<string> names = new List<string>();
		    
	    	for ( int i = 0; i < runeSets.Length; i++ )
		    {
		    	names.Add( runeSets[i].Name );
		    }
	    	
		    return names;
	    }
	    
	    /// <summary>
	    /// Returns -1 when no set has the name. The loop does not stop at a match, so with repeated
	    /// names the last one wins.
	    /// </summary>
	    public int GetRuneSetIdFromName( string name )
	    {
		    int id = -1;
		    
		    for ( int i = 0; i < runeSets.Length; i++ )
		    {
		    	if ( name == runeSets[i].Name )
		    	{
		    		id = runeSets[i].Id;
		    	}
		    }
		    
		    return id;
	    }
	    	    
	    /// <summary>
	    /// Returns null when the id is absent; as in the name lookup, the last matching entry wins.
	    /// </summary>
	    public RuneSetVO GetRuneSetFromId( int id )
	    {
		     RuneSetVO returnVO = null;
		     
		     for ( int i = 0; i < runeSets.Length; i++ )
		     {
		     	if ( id == runeSets[i].Id )
		     	{
		     		returnVO = runeSets[i];
		     	}
		     }
		     
		     return returnVO;
	    }
	    
	    /// <summary>
	    /// Copies the array into a fresh list, so callers can add or remove items without touching
	    /// the cached array. The VOs themselves are shared.
	    /// </summary>
	    public List<RuneSetVO> GetRuneSetVOs()
	    {
		    var result = new List<RuneSetVO>( runeSets );
		    return result;
	    }
	}
}
