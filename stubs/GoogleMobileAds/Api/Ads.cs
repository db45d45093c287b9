// Stand-in for the Google Mobile Ads plug-in's ad classes (GoogleMobileAds.Api): not its code. An
// ad service is not rebuilt: each call is logged with Debug.Log so a run shows which ads a screen
// asked for, an interstitial is closed as soon as it is shown, and InterstitialAd.noFill makes
// loads fail.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        readonly List<string> testDevices;

        AdRequest(List<string> testDevices)
        {
            this.testDevices = testDevices;
        }

        public override string ToString()
        {
            return testDevices.Count == 0 ? "" : " for test devices " + string.Join(", ", testDevices);
        }

        public class Builder
        {
            readonly List<string> testDevices = new List<string>();

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(testDevices);
            }
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Google Mobile Ads: banner " + adUnitId + " at " + position + " loaded" + request);
        }

        public void Show()
        {
            Debug.Log("Google Mobile Ads: banner " + adUnitId + " at " + position + " shown");
        }

        public void Hide()
        {
            Debug.Log("Google Mobile Ads: banner " + adUnitId + " at " + position + " hidden");
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// Not the plug-in's API: how many of the next loads get no ad, set by the start program or
        /// a test.
        /// </summary>
        public static int noFill;

        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public void LoadAd(AdRequest request)
        {
            if (noFill > 0)
            {
                noFill--;
                Debug.Log("Google Mobile Ads: interstitial " + adUnitId + " failed to load" + request);
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
                return;
            }
            loaded = true;
            Debug.Log("Google Mobile Ads: interstitial " + adUnitId + " loaded" + request);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Debug.Log("Google Mobile Ads: interstitial " + adUnitId + " shown, then closed");
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            Debug.Log("Google Mobile Ads: interstitial " + adUnitId + " destroyed");
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
