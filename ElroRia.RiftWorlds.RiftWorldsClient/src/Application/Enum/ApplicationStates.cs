namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum {

  /// <summary>
  /// Unknown is 0, so an uninitialized state is distinct from Initialization.
  /// </summary>
  public enum ApplicationStates {
    Unknown = 0,
    Initialization = 1,
    Meta = 2,
    Fight = 3,
    Test = 4,
    // Names used by code from other versions; an alias keeps the existing value.
    None = Unknown,
    Offline = Unknown,
  }
}
