/*
 * Would append "_param1", but it accepts no parameter; its subclasses override only the check that
 * decides when the suffix is added.
 */
using System.Text;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers
{
    public class DefaultConditionLocalizer : BaseConditionLocalizer
    {
        protected override void AddParameter(StringBuilder textIdBuilder, int conditionParameter)
        {
            textIdBuilder.Append("_param1");
        }

        protected override bool IsValidParameter(int conditionParameter)
        {
            return false;
        }
    }
}
