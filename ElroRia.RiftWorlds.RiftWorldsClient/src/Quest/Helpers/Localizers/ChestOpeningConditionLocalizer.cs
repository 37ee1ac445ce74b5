/*
 * When the parameter is a defined ChestTypes value, adds "_" and that chest type's enum name to
 * the key; an undefined value leaves the base key unchanged.
 */
using System;
using System.Text;

using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers
{
    public class ChestOpeningConditionLocalizer : BaseConditionLocalizer
    {
        protected override bool IsValidParameter(int conditionParameter)
        {
            return Enum.IsDefined(typeof(ChestTypes), conditionParameter);
        }

        protected override void AddParameter(StringBuilder textIdBuilder, int conditionParameter)
        {
            ChestTypes chestType = (ChestTypes) conditionParameter;
            textIdBuilder.Append("_").Append(chestType);
        }
    }
}
