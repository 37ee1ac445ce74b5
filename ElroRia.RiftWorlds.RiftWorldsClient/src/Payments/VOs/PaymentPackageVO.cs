/*
 * Serializable payment package record implementing IGamePaymentPackage. PackageId and
 * ProductIdentifier both return packageName, while ProductIdentifierOriginal returns
 * basePackageName. The other public fields hold the shop index, currency amounts and their regular
 * counterparts, a bonus percent, untyped custom and item type data, and store currency and price.
 */
using Core.Payment;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.VOs
{
	[Serializable]
	public class PaymentPackageVO : IGamePaymentPackage
	{
		public string PackageId
		{
			get
			{
				return packageName;
			}
		}

		public string ProductIdentifier
		{
			get
			{
				return packageName;
			}
		}

		public string ProductIdentifierOriginal
		{
			get
			{
				return basePackageName;
			}
		}

		public IShopData ShopData { get; set; }

		public IShopData ShopDataOriginal { get; set; }

		public int shopIndex;
		public string packageName;
		public int currency1;
		public int currency2;
		public int currency1_regular;
		public int currency2_regular;
		public object custom;
		public StoreAdditionalData additional;
		public int bonusInPercent;
		public object itemType;
		public string basePackageName;

		[Serializable]
		public class StoreAdditionalData
		{
			public string currency;
			public int price;
		}



	}
}
