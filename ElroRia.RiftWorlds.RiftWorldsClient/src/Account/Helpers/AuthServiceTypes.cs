/*
 * Lists the ways an account can sign in; Undefined is the zero default.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers {

  public enum AuthServiceTypes {
    Undefined = 0,
    EmailPassword = 1,
    Facebook = 2,
    Google = 3,
  }
}
