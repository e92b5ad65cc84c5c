using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Store listener for Unity IAP. It registers six consumable products, fills the price labels once
/// the store answers, and credits PlayerData when a purchase completes.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// The store matches these string values, not the field names. ProcessPurchase compares them
    /// ordinally, so case and spelling must match the store configuration exactly.
    /// </summary>
    public static string RUBY_25 = "ruby_t10";
    public static string RUBY_100= "ruby_t50";
    public static string RUBY_300 = "ruby_t100";
    public static string RCOIN_50 = "rubycoin_50";
    public static string RCOIN_150 = "rubycoin_150";
    public static string RCOIN_450 = "rubycoin_400";

    /// <summary>
    /// These are static, so they outlive this component. A later instance's Start sees the
    /// controller already set and skips initialization.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    public Text priceRuby25;
    public Text priceRuby100;
    public Text priceRuby300;
    public Text priceRubyCoin50;
    public Text priceRubyCoin150;
    public Text priceRubyCoin450;


    void Start()
    {
        // Only the controller is tested here. InitializePurchasing checks both references again
        // before building.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }


    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

       // Quero ser responsavel por receber callback > Quais plataformas eu quero suporte ( StandardPurchasingModule "define quais plataformas o plugin unity será compatível") (Defini as plataformas)
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        //Mapeamento do produtos que quero comprar (Pegar os produtos da Apple) Produtos Comsumiveis > recomprava
        builder.AddProduct(RUBY_25, ProductType.Consumable);
        builder.AddProduct(RUBY_100, ProductType.Consumable);
        builder.AddProduct(RUBY_300, ProductType.Consumable);
        builder.AddProduct(RCOIN_50, ProductType.Consumable);
        builder.AddProduct(RCOIN_150, ProductType.Consumable);
        builder.AddProduct(RCOIN_450, ProductType.Consumable);
        // Initialization is asynchronous, and the outcome arrives in OnInitialized or
        // OnInitializeFailed. Until then, buy and restore calls only log and return.
        UnityPurchasing.Initialize(this, builder);
    }


    /// <summary>
    /// Both references are assigned together, and only in OnInitialized.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    /// <summary>
    /// Button entry points. Each one maps to exactly one product ID.
    /// </summary>
    public void BuyRuby25()
    {
        BuyProductID(RUBY_25);
    }
    public void BuyRuby100()
    {
        BuyProductID(RUBY_100);
    }
    public void BuyRuby300()
    {
        BuyProductID(RUBY_300);
    }
    public void BuyRubycoin50()
    {
        BuyProductID(RCOIN_50);
    }
    public void BuyRubycoin150()
    {
        BuyProductID(RCOIN_150);
    }
    public void BuyRubycoin450()
    {
        BuyProductID(RCOIN_450);
    }

    /// <summary>
    /// The failure paths only log. No callback fires and nothing reaches the UI.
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


    //  Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    //  Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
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



    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;


        // WithID returns null for an ID the store did not return, and reading .metadata on it
        // throws. That skips every label assignment below it.
        var metadata_Ruby25 = m_StoreController.products.WithID(RUBY_25).metadata;
        var metadata_Ruby100= m_StoreController.products.WithID(RUBY_100).metadata;
        var metadata_Ruby300 = m_StoreController.products.WithID(RUBY_300).metadata;
        var metadata_RCoin50 = m_StoreController.products.WithID(RCOIN_50).metadata;
        var metadata_RCoin150 = m_StoreController.products.WithID(RCOIN_150).metadata;
        var metadata_RCoin450 = m_StoreController.products.WithID(RCOIN_450).metadata;

        // Each Text field must be assigned in the Inspector. localizedPriceString arrives already
        // formatted in the store's currency.
        priceRuby25.text = metadata_Ruby25.localizedPriceString;
        priceRuby100.text = metadata_Ruby100.localizedPriceString;
        priceRuby300.text = metadata_Ruby300.localizedPriceString;

        priceRubyCoin50.text = metadata_RCoin50.localizedPriceString;
        priceRubyCoin150.text = metadata_RCoin150.localizedPriceString;
        priceRubyCoin450.text = metadata_RCoin450.localizedPriceString;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Called once per completed transaction, including transactions the store replays at startup.
    /// The credited amounts are fixed here, not read from the store.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, RUBY_25, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerData.Instance.PlayerRuby += 25;
            // The save runs before Complete is returned, so the credit is written to disk before
            // the store treats the transaction as finished.
            SaveData.SavePlayer(PlayerData.Instance);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, RUBY_100, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerData.Instance.PlayerRuby += 100;
            SaveData.SavePlayer(PlayerData.Instance);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, RUBY_300, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerData.Instance.PlayerRuby += 300;
            SaveData.SavePlayer(PlayerData.Instance);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, RCOIN_50, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Bundles credit both currencies: rubycoin_50 gives 50 rubies + 150 coins, RCOIN_150
            // gives 150 + 500, RCOIN_450 gives 450 + 1800.
            PlayerData.Instance.PlayerRuby += 50;
            PlayerData.Instance.PlayerCoins += 150;
            SaveData.SavePlayer(PlayerData.Instance);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, RCOIN_150, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerData.Instance.PlayerRuby += 150;  
            PlayerData.Instance.PlayerCoins += 500;
            SaveData.SavePlayer(PlayerData.Instance);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, RCOIN_450, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerData.Instance.PlayerRuby += 450;
            PlayerData.Instance.PlayerCoins += 1800;
            SaveData.SavePlayer(PlayerData.Instance);
        }
        // Or ... an unknown product has been purchased by this user. Fill in additional products here....
        else
        {
            // An unrecognized ID credits nothing, yet Complete is still returned below, so the
            // store finishes that transaction.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// This logs storeSpecificId, which can differ from the definition.id used everywhere else.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
    }
}
