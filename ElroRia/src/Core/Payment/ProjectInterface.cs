/*
 * Declares the payment contracts. IPaymentService is the game-facing side: product infos and
 * purchase outcomes come back through events, not return values. IPaymentServiceInternal raises
 * verification, finish-transaction and OTL events and takes the answers back through methods such
 * as ReceiptVerifiactionReceived and OrderIdReceived. IPaymentShop is the disposable store
 * backend, whose flags (RequiresPackages, NeedsOrderId, CanHavePendingPayments,
 * GetOTLAfterStartup) let a caller branch per store. The same file also declares a small battle
 * animation interface.
 */
using System;

namespace Core.Payment 
{
    public interface IPaymentService 
    {
        event Action<IGamePaymentPackage[]> OnProductInfosReceived;
        event Action<string> OnProductInfosFailed;
        event Action<string> OnPurchaseSuccess;
        event Action<PaymentErrorVO> OnPurchaseFailed;

        bool IsInitialized { get; }
        string ActiveStoreId { get; }
        bool CheckForUnfinishedTransactionsOnInit { get; set; }

        void Init();
        /// <summary>
        /// This overload reports the end of initialization through the bool callback.
        /// </summary>
        void Init(Action<bool> customGameInitCallback);
        void GetProductInfos(IGamePaymentPackage[] packages);
        void BuyPackage(IGamePaymentPackage package);
        void SetUserPing(string pingJson);
        void CheckForUnfinishedTransactions();

        bool IsAccountValid { get; }
    }
    
    public interface IPaymentServiceInternal 
    {
        event Action<string, string> OnVerifyPurchase;
        event Action<string, string> OnFinishTransaction;
        event Action<string> OnRequestOTL;

        void CloseOpenTransactions(OpenTransactionVO[] openTransaction);
        void ReceiptVerifiactionReceived(bool success, int errorCode, string errorMessage);
        void OrderIdReceived(string orderId);
        void Pause(bool pauseStatus);
    }

    public interface IPaymentShop : IDisposable
    {
        event Action<IPaymentPackage[]> OnProductInfosReceived;
        event Action<string> OnProductInfosFailed;
        event Action<string> OnPurchaseSuccess;
        event Action<PaymentErrorVO> OnPurchaseFailed;
        event Action<string> OnFinishTransaction;
        event Action<string> OnVerifyPaymentReceipt;

        /// <summary>
        /// Initialization reports its outcome through the bool callback rather than a return value.
        /// </summary>
        void Init(Action<bool> initializeComplete);
        /// <summary>
        /// Takes both the store product ids and the packages; the results arrive through
        /// OnProductInfosReceived or OnProductInfosFailed.
        /// </summary>
        void GetProductInfoFromStoreBackend(string[] ids, IPaymentPackage[] packages);
        void BuyPackage(IPaymentPackage package);
        void CloseOpenTransactions(OpenTransactionVO[] openTransaction);
        void GetPendingPayments();
        void PaymentVerificationSuccess();
        void OrderIDReceived(string orderId);
        void SetUserPing(string pingJson);

        bool GetOTLAfterStartup { get; }
        bool RequiresPackages { get; }
        bool CanHavePendingPayments { get; }
        bool NeedsOrderId { get; }
        string StoreId { get; }
        bool IsAccountValid { get; }
    }
}

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Interfaces 
{
    public interface IAnimationComponent 
    {
        void PlayDeathAnimation();
        void Stop();
    }
}
