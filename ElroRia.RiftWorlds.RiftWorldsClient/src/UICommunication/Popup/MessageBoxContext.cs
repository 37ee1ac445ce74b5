/*
 * Holds the settings for a message box popup in public fields that the constructors fill. The
 * string overload wraps its arguments in LocalizableText and chains to the main constructor, so
 * both paths set the same five fields.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup
{
  /// <summary>
  /// Describes a message box: type, look, localizable title and text, and the callback that
  /// receives the result.
  /// </summary>
  public class MessageBoxContext : PopupDialogTransitionContext
  {
    /// <summary>
    /// These fields are public and not readonly, so callers can still change them after
    /// construction.
    /// </summary>
    public MessageBoxTypes MessageBoxType;
    public MessageBoxAppearances MessageBoxAppearance;
    public LocalizableText TitleLoca;
    public LocalizableText MessageLoca;
    /// <summary>
    /// This stays null when the caller omits it, so any code that reads it has to handle a box with
    /// no result callback.
    /// </summary>
    public GenericAction<MessageBoxResultContext> OnResultAction;

    /// <summary>
    /// Every instance passes false to the base transition context, and the arguments are stored as
    /// given, with no null checks.
    /// </summary>
    public MessageBoxContext(
        MessageBoxTypes messageBoxType,
        MessageBoxAppearances messageBoxAppearance,
        LocalizableText titleLoca,
        LocalizableText messageLoca,
        GenericAction<MessageBoxResultContext> onResultAction = null)
      : base(false)
    {
      MessageBoxType = messageBoxType;
      MessageBoxAppearance = messageBoxAppearance;
      TitleLoca = titleLoca;
      MessageLoca = messageLoca;
      OnResultAction = onResultAction;
    }

    /// <summary>
    /// Convenience overload that wraps plain strings in LocalizableText before delegating.
    /// </summary>
    public MessageBoxContext(
        MessageBoxTypes messageBoxType,
        MessageBoxAppearances messageBoxAppearance,
        string titleString,
        string messageString,
        GenericAction<MessageBoxResultContext> onResultAction = null)
      : this(
          messageBoxType,
          messageBoxAppearance,
          new LocalizableText(titleString),
          new LocalizableText(messageString),
          onResultAction)
    {
    }
  }
}
