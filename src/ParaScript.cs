using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// In-app store: sells the nine star packs through Unity IAP and adds the bought stars. It lives
/// on the persistent object, so its tesekkur sounds, the music at index 3 among them, outlive
/// scene loads.
/// </summary>
public class ParaScript : MonoBehaviour, IStoreListener
{
    public AudioSource[] tesekkur;
    public DilManager dillerim;
    IStoreController magaza;

    // Each consumable pack's product id, with the stars it gives.
    static readonly Dictionary<string, int> paketler = new Dictionary<string, int>
    {
        { "star5", 5 }, { "star12", 12 }, { "star21", 21 }, { "star40", 40 }, { "star90", 90 },
        { "star150", 150 }, { "star550", 550 }, { "star900", 900 }, { "star1300", 1300 },
    };

    void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string paket in paketler.Keys)
        {
            builder.AddProduct(paket, ProductType.Consumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    public void Buy5Star() { satinAl("star5"); }
    public void Buy12Star() { satinAl("star12"); }
    public void Buy21Star() { satinAl("star21"); }
    public void Buy40Star() { satinAl("star40"); }
    public void Buy90Star() { satinAl("star90"); }
    public void Buy150Star() { satinAl("star150"); }
    public void Buy550Star() { satinAl("star550"); }
    public void Buy900Star() { satinAl("star900"); }
    public void Buy1300Star() { satinAl("star1300"); }

    /// <summary>
    /// Nothing happens before the store has initialized.
    /// </summary>
    void satinAl(string paket)
    {
        if (magaza != null)
        {
            magaza.InitiatePurchase(paket);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        magaza = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Magaza acilamadi: " + error);
    }

    /// <summary>
    /// A completed purchase adds its stars, refreshes the labels, saves and is then completed.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        OrtakKullanilanlar.control.star += paketler[e.purchasedProduct.definition.id];
        dillerim.dilTrans();
        OrtakKullanilanlar.control.Kaydet();
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("Satin alma basarisiz: " + product.definition.id + ", " + reason);
    }
}
