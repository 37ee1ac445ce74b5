/*
 * Base for spreadsheet-backed configuration rows, each with an integer id read from the "id" cell.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    public abstract class BaseConfigurationVO
    {
        [SpreadsheetCell("id")] public int Id;
    }
}
