/*
 * Names the sign-in steps, from Unknown, the zero default, to LoggedIn.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers {

  public enum AuthStates {
    Unknown = 0,
    Registering = 1,
    AuthTokenRequested = 2,
    AuthChallengeRequested = 3,
    InternalLoginStarted = 4,
    LoggedIn = 5,
  }
}
