// Stand-in for Prime31's GoogleIAB (Android billing): there is no store here, so purchases stay unpaid unless a test sets paid.
using UnityEngine;
using System.Collections.Generic;

namespace Prime31
{
    public class GoogleIAB
    {
        // Only a test sets this; while false purchaseProduct buys nothing.
        public static bool paid;
        public static List<string> buyPurchasedId = new List<string>();

        public static void init(string publicKey) { }

        public static void queryInventory(string[] skus) { }

        // A paid purchase is handed to the game as the store side does for it: the sku goes to
        // PlayerPrefs "ProductID", which StoreManagerScript polls.
        public static void purchaseProduct(string sku, string developerPayload)
        {
            if (paid) PlayerPrefs.SetString("ProductID", sku);
        }

        public static void consumeProduct(string sku) { }

        public static void consumeProducts(string[] skus) { }
    }
}
