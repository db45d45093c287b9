/*
 * Offers rewarded video ads through Unity Ads. Awake initializes the service with a
 * platform-specific game ID, on Android and iPhone only. starKazandir remembers which reward was
 * requested and shows an ad if one is ready. starDurumu then either grants that reward, refreshes
 * through DilManager and saves, or shows a warning; every result also resets the shared control's
 * ad flag and timer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class UnityReklamlar : MonoBehaviour
{
    /// <summary>
    /// Reward choice set by starKazandir and read later by the callback; a second call before the
    /// callback replaces it.
    /// </summary>
    int hangisi;
    private OrtakKullanilanlar ortagim;
    public DilManager dillerim;
    /// <summary>
    /// Value written to kalanSurem after every ad result.
    /// </summary>
    private int timem = 10;
    private void Awake()
    {
        if (Advertisement.isSupported)
        {
            if (Application.platform == RuntimePlatform.Android)
                Advertisement.Initialize("ANDROID_GAME_ID", false);
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
                Advertisement.Initialize("IOS_GAME_ID", false);
                
        }
    }
    // Use this for initialization
    void Start()
    {

        ortagim = GetComponent<OrtakKullanilanlar>();
        dillerim = FindObjectOfType<DilManager>();
        
    }
	
    public void starKazandir(int i)
    {
        hangisi = i;
        // If no ad is ready, nothing is shown and no callback runs, so there is no reward and no
        // warning.
        if (Advertisement.IsReady())
        {
            ShowOptions reklam = new ShowOptions
            {
                resultCallback = starDurumu
            };
            // A null placement ID shows the default placement.
            Advertisement.Show(null, reklam);
        }
    }

    void starDurumu(ShowResult durum)
    {
        switch (durum)
        {
            case ShowResult.Finished:
                OrtakKullanilanlar.control.reklamVar = false;
                OrtakKullanilanlar.control.kalanSurem = timem;
                // 0 adds five stars, 1 adds one yanlisYapmaHakki and 2 adds one
                // bolumuTekrarEtmeHakki; any other value adds nothing but still refreshes and
                // saves.
                if (hangisi == 0)
                {
                    ortagim.star += 5;
                }
                else if (hangisi == 1)
                {
                    ortagim.yanlisYapmaHakki += 1;
                }
                else if (hangisi == 2)
                {
                    ortagim.bolumuTekrarEtmeHakki += 1;
                }
                dillerim.dilTrans();
                ortagim.Kaydet();

                break;
            case ShowResult.Failed:
                OrtakKullanilanlar.control.reklamVar = false;
                OrtakKullanilanlar.control.kalanSurem = timem;
                //Ekranda bir sorund olup videonun atılmadığı durumda ekranda bu uyarı gözüküyor.
                if (OrtakKullanilanlar.control.dilSecimi == 0)
                {
                    OrtakKullanilanlar.control.ShowUyari("Free Star",
                        "sorry! You don't watch a video.are you sure to connected to the internet");
                }
                else
                {
                    OrtakKullanilanlar.control.ShowUyari("Ücretsiz Star",
                        "Üzgünüz! Bir sorundan dolayı video izlenemedi.Nete bağlı olduğunuza emin misiniz?");
                }

                break;
            case ShowResult.Skipped:
                OrtakKullanilanlar.control.reklamVar = false;
                OrtakKullanilanlar.control.kalanSurem = timem;
                // dilSecimi 0 selects the English message; any other value selects the other one.
                if (OrtakKullanilanlar.control.dilSecimi == 0)
                {
                    OrtakKullanilanlar.control.ShowUyari("Free Star",
                        "Sorry! You canceled the video because of that we can' give 5 Stars :(");
                }
                else
                {
                    OrtakKullanilanlar.control.ShowUyari("Ücretsiz Star",
                        "Üzgünüz! Video iptal edildiği için ödül verilemedi :(");
                }

                break;
        }
    }
}
