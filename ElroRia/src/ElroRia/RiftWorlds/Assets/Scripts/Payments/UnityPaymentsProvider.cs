using System.Collections.Generic;
using System.Linq;
using Core;
using Core.Payment;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.VOs;
using Pathfinding.Serialization.JsonFx;

namespace ElroRia.RiftWorlds.Assets.Scripts.Payments
{
    /// <summary>
    /// Payments through the payment module (IPaymentService): the game server lists the packages,
    /// the store adds its product data, and the store's purchase result is reported back.
    /// </summary>
    public class UnityPaymentsProvider : ExternalService, IPaymentsProvider
    {
        private IPaymentService store;
        private string purchasingItemId;

        private static IPaymentService Store
        {
            get { return Modularity.GetService<IPaymentService>(); }
        }

        /// <summary>
        /// Asks the game server for the package list; the packages are loaded once the store knows
        /// them.
        /// </summary>
        public void Initialize()
        {
            if (store == null)
            {
                store = Store;
                store.OnProductInfosReceived += OnProductInfosReceived;
                store.OnProductInfosFailed += OnProductInfosFailed;
                store.OnPurchaseSuccess += OnPurchaseSuccess;
                store.OnPurchaseFailed += OnPurchaseFailed;
                SignalRegistry<string>.Get<PaymentPackageListDataReceivedSignal>().AddListener(OnPackageListReceived);
            }
            SignalRegistry.Get<PaymentPackageListRequestSignal>().Dispatch();
        }

        public string ActiveStoreId()
        {
            return Store.ActiveStoreId;
        }

        public void PurchaseItem(string itemId)
        {
            purchasingItemId = itemId;
            store.BuyPackage(ServiceRegistry.Get<PaymentsService>().GetStorePackage(itemId));
        }

        /// <summary>
        /// The package list's JSON holds the server's packages; the hard currency they give (now and
        /// regularly) and their shop position become the game's packages.
        /// </summary>
        private void OnPackageListReceived(string json)
        {
            PaymentPackageVO[] packages = JsonReader.Deserialize<PaymentPackageVO[]>(json);
            store.GetProductInfos(packages.Select(package => (IGamePaymentPackage)new GamePaymentPackage
            {
                PackageId = package.PackageId,
                ProductIdentifier = package.ProductIdentifier,
                ProductIdentifierOriginal = package.ProductIdentifierOriginal,
                HardCurrency = package.currency2,
                HardCurrencyOriginal = package.currency2_regular,
                PackagePosition = package.shopIndex
            }).ToArray());
        }

        private void OnProductInfosReceived(IGamePaymentPackage[] packages)
        {
            SignalRegistry<List<GamePaymentPackage>>.Get<PaymentPackagesLoadedSignal>().Dispatch(packages.Cast<GamePaymentPackage>().ToList());
        }

        private void OnProductInfosFailed(string error)
        {
            SignalRegistry<List<GamePaymentPackage>>.Get<PaymentPackagesLoadedSignal>().Dispatch(null);
        }

        private void OnPurchaseSuccess(string productId)
        {
            SignalRegistry<bool, string>.Get<PurchasePaymentPackageCompleteSignal>().Dispatch(true, productId);
        }

        private void OnPurchaseFailed(PaymentErrorVO error)
        {
            SignalRegistry<bool, string>.Get<PurchasePaymentPackageCompleteSignal>().Dispatch(false, purchasingItemId);
        }
    }
}
