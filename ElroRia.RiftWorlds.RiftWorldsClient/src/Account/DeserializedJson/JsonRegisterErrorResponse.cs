/*
 * Error body for account registration; its text form is that of errors.
 */
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.DeserializedJson
{
	[Preserve]
	public class JsonRegisterErrorResponse
	{		
		public JsonRegisterError errors;

		public override string ToString ()
		{
			return errors.ToString ();
		}
	}
	
}
