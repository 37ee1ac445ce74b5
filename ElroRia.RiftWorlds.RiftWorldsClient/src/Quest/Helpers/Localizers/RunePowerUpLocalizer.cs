/*
 * Adds the "_param1" suffix only for a positive parameter; zero and negative values keep the base
 * key.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers
{
    public class RunePowerUpLocalizer : DefaultConditionLocalizer
    {
        protected override bool IsValidParameter(int conditionParameter)
        {
            return conditionParameter > 0;
        }
    }
}
