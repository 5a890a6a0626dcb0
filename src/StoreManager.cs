using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Sells the character items through the app store. Every item is registered under the product id
/// the callers build, itemName.ToStoreID(ItemID). Only a paid purchase raises
/// OnItemPurchaseSuccessfull_Action, with the store's transaction id.
/// </summary>
public class StoreManager : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Receives the transaction id of every paid purchase. Failed purchases do not raise it.
    /// </summary>
    public static Action<string> OnItemPurchaseSuccessfull_Action;

    private IStoreController m_StoreController;
    private IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Registers each item and starts the store. Powerups and gifts are consumable, since they are
    /// bought again and again; heads, paints and bombs are kept once bought. A new call replaces
    /// the products of the previous one.
    /// </summary>
    public void InitializePurchasing(List<CharacterItem> characterItems)
    {
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        foreach (CharacterItem item in characterItems)
        {
            ProductType productType = ProductType.NonConsumable;
            if (item.ItemType == CharacterItem.ItemTypes.POWERUP || item.ItemType == CharacterItem.ItemTypes.GIFT)
            {
                productType = ProductType.Consumable;
            }
            builder.AddProduct(item.itemName.ToStoreID(item.ItemID), productType);
        }

        UnityPurchasing.Initialize(this, builder);
    }

    public void BuyConsumable(string productId)
    {
        BuyProductID(productId);
    }

    public void BuyNonConsumable(string productId)
    {
        BuyProductID(productId);
    }

    bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    void BuyProductID(string productId)
    {
        // Before the store answers, or for an id it does not sell, nothing is bought.
        if (!IsInitialized())
        {
            Debug.Log("BuyProductID FAIL. Store not initialized: " + productId);
            return;
        }

        Product product = m_StoreController.products.WithID(productId);
        if (product != null && product.availableToPurchase)
        {
            m_StoreController.InitiatePurchase(product);
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Product not found or not available: " + productId);
        }
    }

    #region IStoreListener

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (OnItemPurchaseSuccessfull_Action != null)
        {
            OnItemPurchaseSuccessfull_Action(args.purchasedProduct.transactionID);
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        string productId = product != null ? product.definition.id : "(none)";
        Debug.Log("OnPurchaseFailed: " + productId + ", " + failureReason);
    }

    #endregion
}
