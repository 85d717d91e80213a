using System;
using UnityEngine;
using UnityEngine.Purchasing;


/// <summary>
/// One store product set in the inspector. The flag chooses consumable or non-consumable
/// registration.
/// </summary>
[Serializable]
public class InAppDetails
{
    public string inApp_ID;
    public bool isConsumeable;
}

/// <summary>
/// Store listener that persists across scenes. It registers the inspector products plus one
/// subscription, and it fires a success event only for the product last requested through
/// BuyProduct.
/// </summary>
public class Purchaser : MonoBehaviour,IStoreListener
{

	/// <summary>
	/// The first instance is kept across scene loads and later copies destroy themselves. The store
	/// references are static, so they outlive any single copy.
	/// </summary>
	public static Purchaser instance;

	private static IStoreController m_StoreController; 

	private static IExtensionProvider m_StoreExtensionProvider; 

    public InAppDetails[]_InAppDetails;
    

    public static string kProductIDConsumable =  "consumable"; // ID for consumable items

	public static string kProductIDNonConsumable = "nonconsumable"; 

	/// <summary>
	/// Generic subscription ID. The store-specific names below map it to the product on each store.
	/// </summary>
	public static string kProductIDSubscription =  "subscription";

    public static string[]_NameIds;

	public static string _Product= string.Empty;

	private UnityEngine.Events.UnityEvent PurchaseSuccessResult;

	/// <summary>
	/// Keyed by store name in InitializePurchasing, so each store looks up its own product ID.
	/// </summary>
	private static string kProductNameAppleSubscription =  "com.unity3d.subscription.new"; 
	private static string kProductNameGooglePlaySubscription =  "com.unity3d.subscription.original"; 


	void Start ()
	{
		if(instance==null)
		{
			instance =this;
			DontDestroyOnLoad(gameObject);

		}
		else
		{
		    DestroyImmediate(gameObject);
		}

		 // If we haven't set up the Unity Purchasing reference
		if (m_StoreController == null)
		{
			// Begin to configure our connection to Purchasing
			InitializePurchasing();
		}

	}


	/// <summary>
	/// Returns early once both store references are set. Otherwise it builds the catalog and starts
	/// asynchronous initialization, which ends in OnInitialized or OnInitializeFailed.
	/// </summary>
	public void InitializePurchasing() 
	{
		// If we have already connected to Purchasing ...
		if (IsInitialized())
		{
			// ... we are done here.
			return;
		}

       var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());


        // Each entry is registered under its inApp_ID. An empty array registers only the
        // subscription.
        for(int i=0;i<_InAppDetails.Length;i++)
        {
            if(_InAppDetails[i].isConsumeable)
            {
                builder.AddProduct(_InAppDetails[i].inApp_ID, ProductType.Consumable);
            }
            else
            {
                builder.AddProduct(_InAppDetails[i].inApp_ID, ProductType.NonConsumable);
            }
        }

		builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs(){
			{kProductNameAppleSubscription, AppleAppStore.Name},
			{kProductNameGooglePlaySubscription, GooglePlay.Name},

		});

		// Kick off the remainder of the set-up with an asynchrounous call
		UnityPurchasing.Initialize(this, builder);
	}

	/// <summary>
	/// OnInitialized sets both references together. If either is null, initialization is still
	/// pending or has failed.
	/// </summary>
	private bool IsInitialized()
	{
		// Only say we are initialized if both the Purchasing references are set.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	
	/// <summary>
	/// Stores the requested ID and callback. A second call before the purchase completes replaces
	/// both, so only the latest request can get a callback.
	/// </summary>
	public void BuyProduct(string ID,UnityEngine.Events.UnityEvent Result)
	{
		_Product=ID;
		PurchaseSuccessResult=Result;
		BuyProductID(ID);
	}



	/// <summary>
	/// Leaves _Product as it is. A subscription purchase then fires no callback unless _Product
	/// already holds the subscription ID.
	/// </summary>
	public void BuySubscription()
	{
		BuyProductID(kProductIDSubscription);
	}




	/// <summary>
	/// Only logs on failure. A started purchase reports back later through ProcessPurchase or
	/// OnPurchaseFailed.
	/// </summary>
	void BuyProductID(string productId)
	{
		// If Purchasing has been initialized ...
		if (IsInitialized())
		{
			// ... look up the Product reference with the general product identifier and the Purchasing 
			// system's products collection.
			Product product = m_StoreController.products.WithID(productId);

			// If the look up found a product for this device's store and that product is ready to be sold ... 
			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
				// asynchronously.
				m_StoreController.InitiatePurchase(product);
			}
			// Otherwise ...
			else
			{
				// ... report the product look-up failure situation  
				Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			}
		}
		// Otherwise ...
		else
		{
			// ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
			// retrying initiailization.
			Debug.Log("BuyProductID FAIL. Not initialized.");
		}
	}


	// Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
	// Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
	public void RestorePurchases()
	{
		// If Purchasing has not yet been set up ...
		if (!IsInitialized())
		{
			// ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// If we are running on an Apple device ... 
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ...");

			// Fetch the Apple store-specific subsystem.
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) => {
				// The first phase of restoration. If no more responses are received on ProcessPurchase then 
				// no purchases are available to be restored.
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		// Otherwise ...
		else
		{
			// We are not running on an Apple device. No work is necessary to restore purchases.
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}


	

	// --- IStoreListener

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		// Purchasing has succeeded initializing. Collect our Purchasing references.
		Debug.Log("OnInitialized: PASS");

		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;
	}


	/// <summary>
	/// The store references stay null, so every later buy or restore call logs "Not initialized".
	/// </summary>
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}

    /// <summary>
    /// The purchased ID is compared ordinally with the pending _Product. Restored or unrequested
    /// purchases fall into the unrecognized branch and get no callback.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		// The product that was requested has been purchased by this user.
		if (String.Equals(args.purchasedProduct.definition.id, _Product, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

			// This ID also stores ADSUNLOCK=1, which mainmenuads reads.
			if(_Product=="remove_all_ads")
			{
				PlayerPrefs.SetInt("ADSUNLOCK",1);
			}
            // This is the event passed to the latest BuyProduct, reached only when that call's ID
            // matched.
            PurchaseSuccessResult.Invoke();
           

		} 
		else 
		{
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}

		// Cleared after every purchase event, matched or not, so a repeated delivery fires
		// nothing. Complete is returned for unrecognized products too, so the store treats them as
		// finished.
		_Product=string.Empty;

		// Return a flag indicating whether this product has completely been received, or if the application needs 
		// to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
		// saving purchased products to the cloud, and when that save is delayed. 
		return PurchaseProcessingResult.Complete;
	}

    /// <summary>
    /// _Product and the callback are not cleared here. They stay pending until the next BuyProduct
    /// or purchase event.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		// A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
		// this reason with the user to guide their troubleshooting actions.
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",product.definition.storeSpecificId, failureReason));
	}

    /// <summary>
    /// Reads the static instance, so a Purchaser must already have run Start. The order matches the
    /// inspector array.
    /// </summary>
    public static string[] GetIDs()
    {
        string[] strs = new string[instance._InAppDetails.Length];
        for (int i = 0; i < strs.Length; i++)
        {
            strs[i] = instance._InAppDetails[i].inApp_ID;
        }

        return strs;
    }


}
