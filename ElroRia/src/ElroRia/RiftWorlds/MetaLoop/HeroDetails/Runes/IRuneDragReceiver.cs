/*
 * Contract for receivers told when a rune, by integer id, is dragged in or out.
 */
namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes;

public interface IRuneDragReceiver
{
	void DragEnter(int runeId);

	void DragExit(int runeId);
}
