/*
 * Keeps one persistent component that creates a top banner, a bottom banner and an interstitial
 * through the Google Mobile Ads API. The first instance becomes the static instance and survives
 * scene loads, and later copies destroy their objects. Start loads both banners hidden and
 * preloads the interstitial. The public show and hide methods act on the static instance, so they
 * work from any copy, and they create a missing ad on demand. The interstitial is shown by a
 * coroutine once it is loaded, and each close or load failure loads a replacement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
public class GoogleReklamlar : MonoBehaviour
{
    public bool testMod;
    private BannerView bannerUstReklam, bannerAltReklam;
    private InterstitialAd interstitialReklam;
    private Coroutine interstitialBekleme;
    public string bannerIDUst = "ca-app-pub-0000000000000000/1111111111";
    public string bannerIDAlt = "ca-app-pub-0000000000000000/2222222222";
    public string interstitialID = "ca-app-pub-0000000000000000/3333333333";
    public string testDeviceID = "TEST_DEVICE_ID";

    /// <summary>
    /// Every public show or hide method routes through this field rather than through this.
    /// </summary>
    private static GoogleReklamlar instance = null;

    /// <summary>
    /// The first component to wake becomes instance and is kept across scene loads; any later one
    /// removes its whole GameObject.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        else {
            if (this != instance)
            {
                Destroy(this.gameObject);
                return;
            }
        }
    }

	// Use this for initialization
	void Start () {
        // A duplicate waiting to be destroyed must not create a second set of ads.
        if (this != instance)
            return;
        BannerUstReklamAl();
        BannerAltReklamAl();
        InterstitialReklamAl();
	}

    #region Geçen Reklamlar Bu Bölgeden Sonrası
    void BannerUstReklamAl()
    {
        bannerUstReklam = new BannerView(bannerIDUst, AdSize.SmartBanner, AdPosition.Top);
        AdRequest istek;
        // In test mode the request registers the simulator and testDeviceID as test devices;
        // otherwise a plain request is built.
        if (testMod)
        {
            istek = new AdRequest.Builder().AddTestDevice("SIMULATOR").AddTestDevice(testDeviceID).Build();
        }
        else
        {
            istek = new AdRequest.Builder().Build();
        }
        bannerUstReklam.LoadAd(istek);
        // Hidden right after the load request, so the banner appears only when BannerUstGoster
        // runs.
        bannerUstReklam.Hide();
    }

    void BannerAltReklamAl()
    {
        bannerAltReklam = new BannerView(bannerIDAlt, AdSize.SmartBanner,AdPosition.Bottom);
        AdRequest istek;
        if (testMod)
        {
            istek = new AdRequest.Builder().AddTestDevice("SIMULATOR").AddTestDevice(testDeviceID).Build();
        }
        else
        {
            istek = new AdRequest.Builder().Build();
        }
        bannerAltReklam.LoadAd(istek);
        bannerAltReklam.Hide();
    }

    void InterstitialReklamAl()
    {
        // Each call replaces the interstitial, so the previous one is destroyed first.
        if (interstitialReklam != null)
        {
            interstitialReklam.Destroy();
        }
        interstitialReklam = new InterstitialAd(interstitialID);
        interstitialReklam.OnAdClosed -= InterstitialDelegate;
       interstitialReklam.OnAdClosed += InterstitialDelegate;
        interstitialReklam.OnAdFailedToLoad += InterstitialDelegate;
        AdRequest istek;
        if (testMod)
        {
            istek = new AdRequest.Builder().AddTestDevice("SIMULATOR").AddTestDevice(testDeviceID).Build();
        }
        else {
            istek = new AdRequest.Builder().Build();
        }
        interstitialReklam.LoadAd(istek);

    }

    /// <summary>
    /// Each closed interstitial, or one that failed to load, starts loading the next one, so one is
    /// ready for the next call.
    /// </summary>
    public void InterstitialDelegate(object sender, System.EventArgs args)
    {
        InterstitialReklamAl();
    }

    public void BannerUstGoster()
    {
        // Both show methods act on the static instance and build the banner first if it does not
        // exist yet.
        if (instance == null)
            return;
        if (instance.bannerUstReklam == null)
        {
            instance.BannerUstReklamAl();
        }
        instance.bannerUstReklam.Show();
    }

    public void BannerAltGoster()
    {
        if (instance == null)
            return;
        if (instance.bannerAltReklam == null)
        {
            instance.BannerAltReklamAl();
        }
        instance.bannerAltReklam.Show();
    }

    /// <summary>
    /// kucukUstReklam, kucukAltReklam and buyukReklam only forward to the show methods.
    /// </summary>
    public void kucukUstReklam()
    {
        BannerUstGoster();
    }
    public void kucukAltReklam()
    {
        BannerAltGoster();
    }
    public void buyukReklam()
    {
        InsterstitialGoster();
    }



    public void BannerUstGizle()
    {
        if (instance == null)
            return;
        // Hiding a banner that was never created does nothing.
        if (instance.bannerUstReklam == null)
            return;
        instance.bannerUstReklam.Hide();
    }

    public void BannerAltGizle()
    {
        if (instance == null)
            return;
        if (instance.bannerAltReklam == null)
            return;
        instance.bannerAltReklam.Hide();
    }



    public void InsterstitialGoster()
    {
        if (instance == null)
            return;
        if (instance.interstitialReklam == null)
        {
            instance.InterstitialReklamAl();
        }
        // Stopping an earlier wait keeps at most one pending Show at a time.
        if (instance.interstitialBekleme != null)
            instance.StopCoroutine(instance.interstitialBekleme);
        instance.interstitialBekleme = instance.StartCoroutine(instance.InsterstitialCoroutine());
      
    }

    IEnumerator InsterstitialCoroutine()
    {
        // Polls once per frame until the current interstitial reports loaded; after a failed load
        // the delegate swaps in a new ad, and this loop then checks that one.
        while (!interstitialReklam.IsLoaded())
        {
            yield return null;
        }

        interstitialReklam.Show();
    }
    #endregion
}
