using Com.Elroria.Riftworlds.Protobuf.Data.Runeeffectdata;

namespace ElroRia.RiftWorlds.Economy.Helpers
{
    public static class RunesHelper
    {
        /// <summary>
        /// The localisation key of the effect followed by its value, e.g. "rune_effect_Defense +5".
        /// </summary>
        public static string GetRuneEffectText(RuneEffects effect, float value)
        {
            return "rune_effect_" + effect + " +" + value;
        }
    }
}
