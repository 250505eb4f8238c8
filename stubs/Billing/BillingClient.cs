// Stand-in for the store billing service: prints and records each purchase asked for; answers unpaid unless a test sets paid.
using System.Collections.Generic;
using UnityEngine;

namespace Billing
{
    public static class BillingClient
    {
        /// <summary>
        /// Product ids asked for so far, for the host to read.
        /// </summary>
        public static readonly List<string> purchases = new List<string>();

        /// <summary>
        /// Whether the store reports purchases paid; unpaid unless test code sets it.
        /// </summary>
        public static bool paid;

        /// <summary>
        /// True when the store reports the product paid.
        /// </summary>
        public static bool Purchase(string productId)
        {
            purchases.Add(productId);
            Debug.Log("[Billing] purchase " + productId + (paid ? ": paid" : ": unpaid"));
            return paid;
        }
    }
}
