// Stand-in for the game's door to the app store. It answers unpaid: a purchase is not completed
// and its callback never runs, unless a test's own call has set paid. Nothing is ever restored.
using System;
using UnityEngine;

public class IapControl : MonoBehaviour
{
    public static IapControl Instance;
    public bool paid;

    void Awake()
    {
        Instance = this;
    }

    public void BuyProductID(string productId, Action onPurchased)
    {
        if (!paid)
        {
            Debug.Log("store: the purchase of " + productId + " was not completed");
            return;
        }
        Debug.Log("store: " + productId + " was bought");
        onPurchased?.Invoke();
    }

    public void RestorePurchases()
    {
        Debug.Log("store: there is nothing to restore");
    }
}
