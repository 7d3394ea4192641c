/*
 * Sets up Unity IAP for five products and applies the reward when the store reports a purchase.
 * Awake keeps one persistent instance and starts InitializePurchasing, which registers each
 * product id with its Google Play id. UnityPurchasing then calls back OnInitialized or
 * OnInitializeFailed. Only after OnInitialized has stored the controller and extension provider in
 * static fields do BuyProductID, RestorePurchases and OsveziCene have a controller to use. The
 * public BuyNonConsumable_N methods start a purchase by id, and ProcessPurchase maps the returned
 * id to a coin grant or to the no-ads flag.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;


public class Purchaser : MonoBehaviour, IStoreListener {
    /// <summary>
    /// Each product pairs a store-independent id, used with WithID and compared in ProcessPurchase,
    /// with the Google Play id registered for it in InitializePurchasing.
    /// </summary>
    private static string kProductIDNonConsumable_1 = "art_1";
    private static string kProductNameGooglePlayNonConsumable_1 = "talking_001_id_1";

    private static string kProductIDNonConsumable_2 = "art_2";
    private static string kProductNameGooglePlayNonConsumable_2 = "talking_001_id_2";

    private static string kProductIDNonConsumable_3 = "art_3";
    private static string kProductNameGooglePlayNonConsumable_3 = "talking_001_id_3";

    private static string kProductIDNonConsumable_4 = "art_4";
    private static string kProductNameGooglePlayNonConsumable_4 = "talking_001_id_4";

    private static string kProductIDNonConsumable_5 = "art_5";
    /// <summary>
    /// Product 5 is the only one registered as NonConsumable, and ProcessPurchase turns it into the
    /// no_ads flag.
    /// </summary>
    private static string kProductNameGooglePlayNonConsumable_5 = "talking_001_id_noads";

	/// <summary>
	/// These stay empty until OsveziCene copies the store's localized price strings into them.
	/// </summary>
	public static string kProductIDNonConsumable_localPrice_1 = string.Empty;
	public static string kProductIDNonConsumable_localPrice_2 = string.Empty;
	public static string kProductIDNonConsumable_localPrice_3 = string.Empty;
	public static string kProductIDNonConsumable_localPrice_4 = string.Empty;
	public static string kProductIDNonConsumable_localPrice_5 = string.Empty;


	/// <summary>
	/// Holds the first Purchaser to wake; any later copy destroys itself in Awake.
	/// </summary>
	public static Purchaser Instance;
	
	


    /// <summary>
    /// Both fields are static, so they outlive any single instance, and they stay null until
    /// OnInitialized runs.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    
	public void Awake() {

		// When a scene reload creates a duplicate, that copy is destroyed and returns early, so it
		// never starts a second initialization.
		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (Instance != this) {
			Destroy(gameObject);
			return;
		}
        // Skipped once a controller has been stored, so a surviving instance never registers the
        // products twice.
        if (m_StoreController == null)
        {
            
            InitializePurchasing();
        }
	}
	//initialize stuff----------------------------

    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }
        // StandardPurchasingModule supplies the current platform's store, and each AddProduct maps
        // an id to its Google Play id.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Products 1 to 4 are Consumable, so they can be bought again and again, and each purchase
        // reaches ProcessPurchase again.
        builder.AddProduct(kProductIDNonConsumable_1, ProductType.Consumable, new IDs{{ kProductNameGooglePlayNonConsumable_1, GooglePlay.Name },});
		builder.AddProduct(kProductIDNonConsumable_2, ProductType.Consumable, new IDs{{ kProductNameGooglePlayNonConsumable_2, GooglePlay.Name },});
		builder.AddProduct(kProductIDNonConsumable_3, ProductType.Consumable, new IDs{{ kProductNameGooglePlayNonConsumable_3, GooglePlay.Name },});
		builder.AddProduct(kProductIDNonConsumable_4, ProductType.Consumable, new IDs{{ kProductNameGooglePlayNonConsumable_4, GooglePlay.Name },});
		builder.AddProduct(kProductIDNonConsumable_5, ProductType.NonConsumable, new IDs{{ kProductNameGooglePlayNonConsumable_5, GooglePlay.Name },});
		
		// The call is asynchronous, and the result arrives later through OnInitialized or
		// OnInitializeFailed on this object.
		UnityPurchasing.Initialize (this, builder);
    }

	/// <summary>
	/// Reads m_StoreController without checking it, so it must run only after OnInitialized; called
	/// earlier, it throws a NullReferenceException.
	/// </summary>
	public void OsveziCene()
	{
		
		kProductIDNonConsumable_localPrice_1=m_StoreController.products.WithID(kProductIDNonConsumable_1).metadata.localizedPriceString;
		kProductIDNonConsumable_localPrice_2=m_StoreController.products.WithID(kProductIDNonConsumable_2).metadata.localizedPriceString;
		kProductIDNonConsumable_localPrice_3=m_StoreController.products.WithID(kProductIDNonConsumable_3).metadata.localizedPriceString;
		kProductIDNonConsumable_localPrice_4=m_StoreController.products.WithID(kProductIDNonConsumable_4).metadata.localizedPriceString;
		
		kProductIDNonConsumable_localPrice_5=m_StoreController.products.WithID(kProductIDNonConsumable_5).metadata.localizedPriceString;
		
	}

    /// <summary>
    /// OnInitialized sets both references together, so they are either both null or both set.
    /// </summary>
    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


public void BuyNonConsumable_1()
    {
        BuyProductID(kProductIDNonConsumable_1);
    }
	public void BuyNonConsumable_2()
	{
		BuyProductID(kProductIDNonConsumable_2);
	}
	public void BuyNonConsumable_3()
	{
		BuyProductID(kProductIDNonConsumable_3);
	}
	public void BuyNonConsumable_4()
	{
		BuyProductID(kProductIDNonConsumable_4);
	}
	public void BuyNonConsumable_5()
	{
		BuyProductID(kProductIDNonConsumable_5);
	}

    /// <summary>
    /// Every failure path only logs, and the caller gets no result; on success the outcome arrives
    /// later in ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    void BuyProductID(string productId)
    {
        try {
            if (IsInitialized()) 
            {
                Product product = m_StoreController.products.WithID(productId);
                // A product can be unavailable even when initialization succeeded, for example
                // when the store did not return it.
                if (product != null && product.availableToPurchase) 
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    m_StoreController.InitiatePurchase(product);
                }
                else 
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else 
            {
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        catch (Exception e) 
        {
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
        }
    }
    
	// Restore purchases previously made by this customer. Some platforms automatically restore purchases. Apple currently requires explicit purchase restoration for IAP.

    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }
        // Restore is attempted only on iPhone and macOS players, and every other platform logs and
        // returns.
        if (Application.platform == RuntimePlatform.IPhonePlayer || 
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions> ();

            // The callback's bool only reports whether the restore request finished; any restored
            // products are delivered through ProcessPurchase like new purchases.
            apple.RestoreTransactions((bool result) => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

   
    /// <summary>
    /// UnityPurchasing calls this when initialization succeeds, and storing both references is what
    /// makes IsInitialized true.
    /// </summary>
    public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
    {
		
        Debug.Log("OnInitialized: PASS");

        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;

		
    }
		
	

	
	/// <summary>
	/// Only logs, so both static fields stay null and every later BuyProductID logs "Not
	/// initialized".
	/// </summary>
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log ("OnInitializeFailed InitializationFailureReason:" + error);
		
	}
	
	
	
	/// <summary>
	/// Compares the purchased id ordinally against the five product ids. Products 1 to 4 add 1000,
	/// 12000, 35000 and 99000 coins; product 5 sets no_ads. Returning Complete tells Unity IAP the
	/// purchase is finished, so it is not delivered again. An unrecognized id is also completed
	/// after logging, and grants nothing.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
			
	
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_1, StringComparison.Ordinal))
		{
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
		
			Managers.Coin.AddCoins(1000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_2, StringComparison.Ordinal))
		{
		    Managers.Coin.AddCoins(12000);
		}

		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_3, StringComparison.Ordinal))
		{
		    Managers.Coin.AddCoins(35000);
		}
		
		
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_4, StringComparison.Ordinal))
		{

		    Managers.Coin.AddCoins(99000);
		}
		
		
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_5, StringComparison.Ordinal))
        {
			
            // Both the PlayerPrefs key and the static field are written, because adsUnity re-reads
            // the key in Awake, No_Ads and InterstitialTime.
            PlayerPrefs.SetInt("no_ads",1);
			adsUnity.No_ads=1;
        }
		
		else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        return PurchaseProcessingResult.Complete;
	}
	





	
   
    /// <summary>
    /// Only logs the store-specific id and the reason; no coins or flags change.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
