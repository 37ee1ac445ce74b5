/*
 * Currency kinds with None as the zero default; EventCurrency is 3 here but 18 in RewardTypes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace Com.Elroria.Riftworlds.Protobuf.Data.Currencies {

  #region Enums
  public enum CurrencyTypes {
    None = 0,
    SoftCurrency = 1,
    HardCurrency = 2,
    EventCurrency = 3,
  }

  #endregion
}

#endregion Designer generated code
