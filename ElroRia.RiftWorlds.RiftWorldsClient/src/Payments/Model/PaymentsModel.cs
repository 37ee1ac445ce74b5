/*
 * Holds the client's payment packages twice: a dictionary keyed by product identifier for lookups,
 * and an ordered list for display. SetPackages rebuilds both together so they stay in step. The
 * class also maps store id strings to StoreType values.
 */
using System;
using System.Collections.Generic;
using Core.Payment;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using Elroria.Core.Tracking;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Model
{
	public class PaymentsModel : BaseModel
	{
		private Dictionary<string, GamePaymentPackage> paymentPackages;
		internal InternalList<GamePaymentPackage> paymentPackageList { get; private set; }

		public PaymentsModel()
		{
			this.paymentPackages = new Dictionary<string, GamePaymentPackage>();
			this.paymentPackageList = new InternalList<GamePaymentPackage>();
		}

		/*
		 * Converts the store identifier to a store type 
		 */
		public StoreType GetStoreType(string storeId)
		{
			// storeId must not be null. It only matches enum names that are already all upper
			// case; any other string falls through to NONSTORE.
			storeId = storeId.ToUpper();

			//ignore case!
			var types = Enum.GetValues(typeof(StoreType));
			for (int i = 0; i < types.Length; i++)
			{
				var storeType = (StoreType)types.GetValue(i);
				if (storeId == storeType.ToString())
				{
					return storeType;
				}
			}

			//fallback
			return StoreType.NONSTORE;
		}

		/// <summary>
		/// Returns a store package with the specified product ID
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		internal GamePaymentPackage GetStorePackage(string id)
		{
			GamePaymentPackage retVal = null;
			// A missing id logs a warning and returns null, so callers must null-check. A null id
			// throws from the dictionary.
			if (!paymentPackages.TryGetValue(id, out retVal))
			{
				Log.Warning(LogCategory.MODEL, 3, "Unable to find payment package with id " + id);
			}

			return retVal;
		}

		internal void SetPackages(List<GamePaymentPackage> packages)
		{
			Log.Info(LogCategory.PAYMENTS, 3, "Updating payment packages in model");
			// Clears in place rather than replacing the list, so references to paymentPackageList
			// handed out earlier see the new contents.
			this.paymentPackages.Clear();
			this.paymentPackageList.Clear();
			// Iterates backwards, which reverses the incoming order. With duplicate
			// ProductIdentifier values the dictionary keeps the package at the lowest index, while
			// the list keeps every entry.
			for (int i = packages.Count - 1; i >= 0; --i)
			{
				this.paymentPackages[packages[i].ProductIdentifier] = packages[i];
				this.paymentPackageList.Add(packages[i]);
				Log.Info(LogCategory.PAYMENTS, 3, "Package amounts: currency2 - " + packages[i].HardCurrency + ", currency2_regular - " + packages[i].HardCurrencyOriginal);
			}
		}
	}
}
