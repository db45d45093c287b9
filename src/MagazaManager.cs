/*
 * Collects UI callbacks for menu and game scenes that read and change the shared state in
 * OrtakKullanilanlar.control. Start wires one DilManager into the scene's UnityReklamlar and
 * ParaScript, then requests Google ads based on the launch count. sayiDusur, cesitDusur,
 * sureArttir and bekleyeBil use up a helper counter to ease difficulty. On success they hide
 * resimSpawner's yardimKutusu, clear yanlisCevap, restore Time.timeScale and reload "3Oyun".
 * BuyYardim turns stars into helper counters and redraws the language texts, while BuyStar
 * forwards to ParaScript. Most paths end with Kaydet, which writes the shared state to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MagazaManager : MonoBehaviour {

    /// <summary>
    /// Start finds these with FindObjectOfType, so the scene must contain a UnityReklamlar and a
    /// ParaScript before any callback here runs.
    /// </summary>
    UnityReklamlar reklam;
    ParaScript para;
    public DilManager dillerim;
    public Slider muzik, efekt;
    public GoogleReklamlar google;

    private void Start()
    {
        // Replaces any inspector value, so the DilManager has to sit on this same GameObject.
        dillerim = GetComponent<DilManager>();
        google = FindObjectOfType<GoogleReklamlar>();
        reklam = FindObjectOfType<UnityReklamlar>();
        para = FindObjectOfType<ParaScript>();

        // Both scripts receive this same DilManager instance.
        reklam.dillerim = dillerim;
        para.dillerim = dillerim;

        // ilkkez grows by one per launch in OrtakKullanilanlar.Awake. Below 5 no ad is requested,
        // and from 5 the two small ads are requested. From 20, buyukReklam is added in "1Menu";
        // because 20 or more also passes the second test, the two small calls run twice.
        if (OrtakKullanilanlar.control.ilkkez >= 20)
        {

            if (SceneManager.GetActiveScene().name == "1Menu")
            {
                google.buyukReklam();
            }
            google.kucukUstReklam();
            google.kucukAltReklam();
        }
        if (OrtakKullanilanlar.control.ilkkez >= 5)
        {
            google.kucukUstReklam();
            google.kucukAltReklam();
        }

    }

    /// <summary>
    /// Sets element 3 only, scaling the slider by 1/100; a value of 75 becomes 0.75. tesekkur needs
    /// at least four elements.
    /// </summary>
    public void sesMuzik(Slider s)
    {
        para.tesekkur[3].volume = s.value/100;
    }

    /// <summary>
    /// Writes every element, index 3 included, so moving this slider also overwrites the level set
    /// by sesMuzik.
    /// </summary>
    public void sesEfekt(Slider s)
    {
        for(int i = 0; i < para.tesekkur.Length; i++)
        {
            para.tesekkur[i].volume = s.value / 100;
        }
    }
	public void ekranDegistir(string ekranismi)
    {
        SceneManager.LoadScene(ekranismi);
    }

    /// <summary>
    /// Saves first so counters and settings reach PlayerPrefs before the application closes.
    /// </summary>
    public void Quit()
    {
        OrtakKullanilanlar.control.Kaydet();
        Application.Quit();
    }

    /// <summary>
    /// Flips the active state rather than only opening, so an object that is already shown gets
    /// hidden.
    /// </summary>
    public void objeAc(GameObject obj)
    {
        obj.SetActive(!obj.activeSelf);
    }
    public void objeKapat(GameObject obj)
    {
        obj.SetActive(false);
    }

    /// <summary>
    /// Calls starKazandir(0) on UnityReklamlar, then sets the shared reklamVar flag.
    /// </summary>
    public void star()
    {
        reklam.starKazandir(0);
        OrtakKullanilanlar.control.reklamVar = true;
    }

    /// <summary>
    /// Pauses only when at least one bolumdeBeklemeHakki remains and time runs at exactly 1; it
    /// then freezes time, shows the panel and spends one. If time is already stopped, nothing is
    /// spent. With no counter left, a warning shows in the chosen language. Nothing is saved here.
    /// </summary>
    public void Pause(GameObject panel)
    {
        if(OrtakKullanilanlar.control.bolumdeBeklemeHakki >= 1)
        {
            if (Time.timeScale == 1)
            {
                Time.timeScale = 0;
                panel.SetActive(true);
                OrtakKullanilanlar.control.bolumdeBeklemeHakki--;
            }
        }else if (OrtakKullanilanlar.control.dilSecimi == 0)
        {
            OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You don't have any ability.If you wacth a video,you can take a ability.");
        }
        else
        {
            OrtakKullanilanlar.control.ShowUyari("Hak Sınırı", "Üzgünüz yeterli hakkınız yoktur :( Video seyrederek star kazanıp alabilirsiniz.");
        }

        
    }

    /// <summary>
    /// Resumes at normal speed without checking any counter, and closes the panel that Pause
    /// opened.
    /// </summary>
    public void devam(GameObject panel)
    {
        Time.timeScale = 1;
        panel.SetActive(false);
    }

    /// <summary>
    /// Lowers sekilSayisi by one for one sekilSayisiAzaltmaHakki, never below 5. Example: 6 becomes
    /// 5 and the level reloads, while a later call at 5 falls through to the limits check. There,
    /// sekilCesidi 2 with sekilBeklemeSuresi 3 shows the easiest-mode message; any other
    /// combination shows the cannot-reduce message.
    /// </summary>
    public void sayiDusur()
    {
        if(OrtakKullanilanlar.control.sekilSayisi >= 6)
        {
            if (OrtakKullanilanlar.control.sekilSayisiAzaltmaHakki >= 1)
            {

                OrtakKullanilanlar.control.sekilSayisiAzaltmaHakki -=1;
                OrtakKullanilanlar.control.sekilSayisi--;

                // Needs a resimSpawner in the scene, so this path only works from the game scene.
                resimSpawner s = FindObjectOfType<resimSpawner>();
                s.yardimKutusu.SetActive(false);
                // resimSpawner.Start reads yanlisCevap to decide whether the reloaded level opens
                // with the help box and frozen time. Clearing it first lets the level run.
                OrtakKullanilanlar.control.yanlisCevap = false;
                // timeScale is global and survives the scene load, so it is reset here as well.
                Time.timeScale = 1;

                SceneManager.LoadScene("3Oyun");
            }
            else if (OrtakKullanilanlar.control.dilSecimi == 0)
            {
                OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You can't reduce amount of the figure.");
            }
            else
            {
                OrtakKullanilanlar.control.ShowUyari("Sınır Hatası","Üzgünüz! Daha fazla şekil sayisi azaltamazsınız.");
            }
        }else if(OrtakKullanilanlar.control.sekilCesidi != 2 || OrtakKullanilanlar.control.sekilBeklemeSuresi != 3f)
        {
            if (OrtakKullanilanlar.control.dilSecimi == 0)
            {
                OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You can't reduce amount of the figure.");
            }
            else
            {
                OrtakKullanilanlar.control.ShowUyari("Sınır Hatası", "Üzgünüz! Daha fazla şekil sayisi azaltamazsınız.");
            }
        }
        else if (OrtakKullanilanlar.control.dilSecimi == 0)
        {
            OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You already play the most easiest mode.");
        }
        else
        {
            OrtakKullanilanlar.control.ShowUyari("Sınır Hatası",  "Üzgünüz! Zaten en kolayda oynuyorsunuz.");
        }
        // Runs on every outcome. LoadScene waits until after this frame, so the save also happens
        // on the success path.
        OrtakKullanilanlar.control.Kaydet();
    }

    /// <summary>
    /// Same pattern as sayiDusur, applied to sekilCesidi with a floor of 2: 3 becomes 2 for one
    /// sekilCesidiAzaltmaHakki. At 2, the easiest-mode message needs sekilSayisi 5 and
    /// sekilBeklemeSuresi 3.
    /// </summary>
    public void cesitDusur()
    {
        if (OrtakKullanilanlar.control.sekilCesidi > 2)
        {
            if (OrtakKullanilanlar.control.sekilCesidiAzaltmaHakki >= 1)
            {

                OrtakKullanilanlar.control.sekilCesidiAzaltmaHakki-=1;

                OrtakKullanilanlar.control.sekilCesidi--;

                resimSpawner s = FindObjectOfType<resimSpawner>();
                s.yardimKutusu.SetActive(false);
                OrtakKullanilanlar.control.yanlisCevap = false;
                Time.timeScale = 1;
                SceneManager.LoadScene("3Oyun");
            }
            else if (OrtakKullanilanlar.control.dilSecimi == 0)
            {
                OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You can't reduce kind of the figure.");
            }
            else
            {
                OrtakKullanilanlar.control.ShowUyari("Sınır Hatası","Üzgünüz! Daha fazla şekil sayisi azaltamazsınız.");
            }
        }
        else if (OrtakKullanilanlar.control.sekilSayisi != 5 || OrtakKullanilanlar.control.sekilBeklemeSuresi != 3f)
        {
            if (OrtakKullanilanlar.control.dilSecimi == 0)
            {
                OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You can't reduce kind of the figure.");
            }
            else
            {
                OrtakKullanilanlar.control.ShowUyari("Sınır Hatası", "Üzgünüz! Daha fazla şekil sayisi azaltamazsınız.");
            }
        }
        else if (OrtakKullanilanlar.control.dilSecimi == 0)
        {
            OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You already play the most easiest mode.");
        }
        else
        {
            OrtakKullanilanlar.control.ShowUyari("Sınır Hatası","Üzgünüz! Zaten en kolayda oynuyorsunuz.");
        }
        OrtakKullanilanlar.control.Kaydet();
    }

    /// <summary>
    /// Raises sekilBeklemeSuresi by 0.5 per sureArttirmaHakki while it is under 3; for example, 2.5
    /// becomes 3 and the next call reaches the limits check. There, sekilSayisi 30 with sekilCesidi
    /// 18 gives the genius-mode message, and anything else gives the cannot-change message.
    /// </summary>
    public void sureArttir()
    {
        if (OrtakKullanilanlar.control.sekilBeklemeSuresi < 3f)
        {
            if (OrtakKullanilanlar.control.sureArttirmaHakki >= 1)
            {
                OrtakKullanilanlar.control.sureArttirmaHakki--;

                OrtakKullanilanlar.control.sekilBeklemeSuresi += 0.5f;

                resimSpawner s = FindObjectOfType<resimSpawner>();
                s.yardimKutusu.SetActive(false);
                OrtakKullanilanlar.control.yanlisCevap = false;
                Time.timeScale = 1;

                SceneManager.LoadScene("3Oyun");
            }
            else if (OrtakKullanilanlar.control.dilSecimi == 0)
            {
                OrtakKullanilanlar.control.ShowUyari("Star", "Sorry! You don't have enough Star.If you wacth a video,you can take a ability.");
            }
            else
            {
                OrtakKullanilanlar.control.ShowUyari("Star", "Üzgünüz! Yeterli starınız yok.Video seyrederek elde edebilirsiniz :)");
            }
        }else if(OrtakKullanilanlar.control.sekilSayisi != 30 || OrtakKullanilanlar.control.sekilCesidi != 18)
        {
            if (OrtakKullanilanlar.control.dilSecimi == 0)
            {
                OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You can't reduce waiting the next figure time.");
            }
            else
            {
                OrtakKullanilanlar.control.ShowUyari("Sınır Hatası", "Üzgünüz! Daha fazla şekil bekleme süresi azaltamazsınız.");
            }
        }
        else if (OrtakKullanilanlar.control.dilSecimi == 0)
        {
            OrtakKullanilanlar.control.ShowUyari("Amount mistake", "Sorry! You already play genius mode.");
        }
        else
        {
            OrtakKullanilanlar.control.ShowUyari("Sınır Hatası","Üzgünüz! Zaten Dahi modunda oynuyorsunuz.");
        }
        OrtakKullanilanlar.control.Kaydet();
    }

    /// <summary>
    /// Buys one bolumdeBeklemeHakki through BuyYardim(6) for 3 stars, then hides the help box,
    /// clears yanlisCevap and reloads "3Oyun". The reload follows whatever BuyYardim's outcome was.
    /// </summary>
    public void bekleyeBil()
    {
        BuyYardim(6);
        resimSpawner s = FindObjectOfType<resimSpawner>();
        s.yardimKutusu.SetActive(false);
        OrtakKullanilanlar.control.yanlisCevap = false;
        OrtakKullanilanlar.control.Kaydet();
        Time.timeScale = 1;
        SceneManager.LoadScene("3Oyun");
    }

	/// <summary>
	/// Codes 1 to 9 call ParaScript's Buy5Star through Buy1300Star in that order; any other code
	/// buys nothing but still saves.
	/// </summary>
	public void BuyStar(int i)
    {
        switch (i)
        {
            case 1: para.Buy5Star(); break;
            case 2: para.Buy12Star(); break;
            case 3: para.Buy21Star(); break;
            case 4: para.Buy40Star(); break;
            case 5: para.Buy90Star(); break;
            case 6: para.Buy150Star(); break;
            case 7: para.Buy550Star(); break;
            case 8: para.Buy900Star(); break;
            case 9: para.Buy1300Star(); break;
        }
        OrtakKullanilanlar.control.Kaydet();
        
    }

    /// <summary>
    /// Turns stars into one helper counter. Costs by code: 1 yanlisYapmaHakki for 1, 2
    /// sureArttirmaHakki for 3, 3 sekilSayisiAzaltmaHakki for 1, 4 sekilCesidiAzaltmaHakki for 5, 5
    /// bolumuTekrarEtmeHakki for 1, 6 bolumdeBeklemeHakki for 3. Each test is star greater than
    /// cost minus one, so star never drops below 0; with 3 stars, code 2 leaves 0. Codes outside 1
    /// to 6 change nothing but still save.
    /// </summary>
    public void BuyYardim(int i)
    {
        switch (i)
        {
            case 1:
                if (OrtakKullanilanlar.control.star > 0) 
                {
                    OrtakKullanilanlar.control.star--;
                    OrtakKullanilanlar.control.yanlisYapmaHakki++;
                }
                else if (OrtakKullanilanlar.control.dilSecimi == 0)
                {
                    OrtakKullanilanlar.control.ShowUyari("Star","Sorry! You don't have enough Star.If you watch a video,you take 5 free stars :)");
                }
                else
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Üzgünüz! Yeterli STAR yok.Video seyrederek ücretsiz alabilirsiniz :)");
                }

                // Redraws every language text so labels with a counter deger show the new numbers;
                // dillerim must already be set by Start.
                dillerim.dilTrans();
                break;
            case 2:
                if (OrtakKullanilanlar.control.star > 2)
                {
                    OrtakKullanilanlar.control.sureArttirmaHakki++;
                    OrtakKullanilanlar.control.star -= 3;
                }
                else if (OrtakKullanilanlar.control.dilSecimi == 0)
                {
                    OrtakKullanilanlar.control.ShowUyari("Star","Sorry! You don't have enough Star.If you watch a video,you take 5 free stars :)");
                }
                else
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Üzgünüz! Yeterli STAR yok.Video seyrederek ücretsiz alabilirsiniz :)");
                }
                dillerim.dilTrans();
                break;
            case 3:
                if (OrtakKullanilanlar.control.star > 0)
                {
                    OrtakKullanilanlar.control.sekilSayisiAzaltmaHakki++;
                    OrtakKullanilanlar.control.star -= 1;
                }
                else if (OrtakKullanilanlar.control.dilSecimi == 0)
                {
                    OrtakKullanilanlar.control.ShowUyari("Star","Sorry! You don't have enough Star.If you watch a video,you take 5 free stars :)");
                }
                else
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Üzgünüz! Yeterli STAR yok.Video seyrederek ücretsiz alabilirsiniz :)");
                }

                dillerim.dilTrans();
                break;
            case 4:
                if (OrtakKullanilanlar.control.star > 4)
                {
                    OrtakKullanilanlar.control.sekilCesidiAzaltmaHakki++;
                    OrtakKullanilanlar.control.star -= 5;
                }
                else if (OrtakKullanilanlar.control.dilSecimi == 0)
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Sorry! You don't have enough Star.If you watch a video,you take 5 free stars :)");
                }
                else
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Üzgünüz! Yeterli STAR yok.Video seyrederek ücretsiz alabilirsiniz :)");
                }

                dillerim.dilTrans();
                break;
            case 5:
                if (OrtakKullanilanlar.control.star > 0)
                {
                    OrtakKullanilanlar.control.bolumuTekrarEtmeHakki++;
                    OrtakKullanilanlar.control.star -= 1;
                }
                else if (OrtakKullanilanlar.control.dilSecimi == 0)
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Sorry! You don't have enough Star.If you watch a video,you take 5 free stars :)");
                }
                else
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Üzgünüz! Yeterli STAR yok.Video seyrederek ücretsiz alabilirsiniz :)");
                }

                dillerim.dilTrans();
                break;
            case 6:
                if (OrtakKullanilanlar.control.star > 2)
                {
                    OrtakKullanilanlar.control.bolumdeBeklemeHakki++;
                    OrtakKullanilanlar.control.star -= 3;
                }
                else if (OrtakKullanilanlar.control.dilSecimi == 0)
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Sorry! You don't have enough Star.If you watch a video,you take 5 free stars :)");
                }
                else
                {
                    OrtakKullanilanlar.control.ShowUyari("Star", "Üzgünüz! Yeterli STAR yok.Video seyrederek ücretsiz alabilirsiniz :)");
                }

                dillerim.dilTrans();
                break;
            
        }
        OrtakKullanilanlar.control.Kaydet();
    }
}
