// Stand-in of the Simple IAP System package (SIS): DBManager keeps the funds per currency in
// PlayerPrefs. Billing answers unpaid: nothing in the game can buy, and only a test's own call to
// IAPManager.CompletePurchase completes a purchase.
using System;
using UnityEngine;

namespace SIS
{
    public class DBManager : MonoBehaviour
    {
        static DBManager instance;

        public static event Action updatedDataEvent;

        void Awake() { instance = this; }

        /// <summary>
        /// The live DBManager placed in the scene, or null.
        /// </summary>
        public static DBManager GetInstance() { return instance; }

        public static int GetFunds(string currency) { return PlayerPrefs.GetInt("funds_" + currency, 0); }

        /// <summary>
        /// Changes the stored funds and tells the listeners that the data changed.
        /// </summary>
        public static void IncreaseFunds(string currency, int value)
        {
            PlayerPrefs.SetInt("funds_" + currency, GetFunds(currency) + value);
            if (updatedDataEvent != null) updatedDataEvent();
        }

        internal static void Reset()
        {
            instance = null;
            updatedDataEvent = null;
        }
    }

    public class IAPManager
    {
        public static event Action<string> purchaseSucceededEvent;

        /// <summary>
        /// For tests only: the store answers that the product, a pack of the currency, was paid.
        /// </summary>
        public static void CompletePurchase(string productId, string currency, int amount)
        {
            PlayerPrefs.SetInt("funds_" + currency, DBManager.GetFunds(currency) + amount);
            if (purchaseSucceededEvent != null) purchaseSucceededEvent(productId);
        }

        internal static void Reset() { purchaseSucceededEvent = null; }
    }
}
