/*
 * Holds hard and soft currency amounts. GetAmount returns soft for CurrencyTypes.SoftCurrency and
 * hard for any other value.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs
{
    public class CurrencyVO
    {
        public int HardCurrencyAmount { get; set; }
        public int SoftCurrencyAmount { get; set; }

        public CurrencyVO() { }

        /// <summary>
        /// The order is hard first, then soft: GachaConfigurationService passes (0, cost) to build
        /// a price that is soft currency only.
        /// </summary>
        public CurrencyVO(int hc, int sc)
        {
            HardCurrencyAmount = hc;
            SoftCurrencyAmount = sc;
        }

        public int GetAmount(CurrencyTypes currencyType)
        {
            return currencyType == CurrencyTypes.SoftCurrency ? SoftCurrencyAmount : HardCurrencyAmount;
        }
    }
}
