/*
 * Kinds of element a tutorial can mask; members get implicit values 0 to 8, in order.
 */
namespace ElroRia.RiftWorlds.MetaLoop.Tutorial;

public enum TutorialMaskedElementTypes
{
	Button,
	ListController,
	ListControllerButton,
	GridController,
	DropHeroButton,
	FightHeroButton,
	Spawnpoint,
	WorldMapNode,
	Everything
}
