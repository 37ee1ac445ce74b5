// Stand-in for the payment module and the platform store behind it (not the real ones): it knows every
// package the game asks about, and answers every purchase as unpaid. Only a test's own call
// (AnswerPaid) makes it answer paid. The host registers it with Core.Modularity, as the engine's scene
// does the real module.
using System;
using System.Linq;

namespace Core.Payment
{
    public class PaymentService : IPaymentService
    {
        public event Action<IGamePaymentPackage[]> OnProductInfosReceived;
        public event Action<string> OnProductInfosFailed;
        public event Action<string> OnPurchaseSuccess;
        public event Action<PaymentErrorVO> OnPurchaseFailed;

        /// <summary>
        /// Whether the store answers a purchase as paid; false unless a test sets it.
        /// </summary>
        public bool AnswerPaid { get; set; }

        public bool IsInitialized
        {
            get { return true; }
        }

        public string ActiveStoreId
        {
            get { return "standin"; }
        }

        public bool CheckForUnfinishedTransactionsOnInit { get; set; }

        public bool IsAccountValid
        {
            get { return true; }
        }

        public void Init()
        {
        }

        public void Init(Action<bool> customGameInitCallback)
        {
            customGameInitCallback(true);
        }

        /// <summary>
        /// Every package with a product identifier is on sale.
        /// </summary>
        public void GetProductInfos(IGamePaymentPackage[] packages)
        {
            OnProductInfosReceived?.Invoke(packages.Where(package => !string.IsNullOrEmpty(package.ProductIdentifier)).ToArray());
        }

        public void BuyPackage(IGamePaymentPackage package)
        {
            if (AnswerPaid && package != null)
            {
                OnPurchaseSuccess?.Invoke(package.ProductIdentifier);
            }
            else
            {
                OnPurchaseFailed?.Invoke(new PaymentErrorVO());
            }
        }

        public void SetUserPing(string pingJson)
        {
        }

        public void CheckForUnfinishedTransactions()
        {
        }
    }
}
