/*
 * Shapes for deserializing a registration error response, in which an outer object holds an errors
 * object with an error code and a description. Both classes carry PreserveAttribute, and ToString
 * returns only the error string.
 */
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClientAccount.DeserializedJson
{
    [PreserveAttribute]
    public class JsonRegisterErrorResponse
    {
        public JsonRegisterError errors;

        public override string ToString()
        {
            // Requires errors to be set; a response without it throws NullReferenceException here.
            return errors.ToString();
        }
    }

	[PreserveAttribute]
    public class JsonRegisterError
    {
        public string error;
        public string error_description;

        public override string ToString()
        {
            return error;
        }
    }
}
