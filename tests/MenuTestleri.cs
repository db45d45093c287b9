/*
 * Drives the menu's managers as their buttons would and checks the labels, panels, stars and saved
 * values that result. Each test begins with Oyun.Baslat, a fresh install with 50 stars, and finds
 * behaviours through Oyun.Bul. Where a scene is reloaded, the old objects are destroyed at the end
 * of a frame, so the test looks them up again after running frames. The ad and purchase outcomes
 * are steered through Advertisement.nextResult and UnityPurchasing.paysForTests.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTestleri
{
    [Fact]
    public void LanguageRewritesEveryLabelAndTheTogglesFollowTheSavedChoice()
    {
        Oyun.Baslat().star = 12;
        DilManager dil = Oyun.Bul<DilManager>();
        dil.dilDegis(1);
        Assert.Equal(("Hafıza", "Yıldız: 12", "Bekleme hakkı: 2"), (Oyun.Yazi("Baslik"), Oyun.Yazi("Star"), Oyun.Yazi("BeklemeHakki")));
        Oyun.Bul<MagazaManager>().ekranDegistir("1Menu");
        // 0.04 seconds rounds to two frames of 0.02: the menu is rebuilt at the end of the first,
        // and its new behaviours get Awake and Start in the second, so the toggles read the saved
        // language.
        Player.Run(0.04f);
        Assert.Equal((false, true), (Oyun.Bul<DilManager>().eng.isOn, Oyun.Bul<DilManager>().turk.isOn));

        Oyun.Bul<DilManager>().dilDegis(0);
        Assert.Equal(("Memory", "Stars: 12", "Pauses: 2"), (Oyun.Yazi("Baslik"), Oyun.Yazi("Star"), Oyun.Yazi("BeklemeHakki")));
    }

    [Fact]
    public void ScreensAndPanelsOpenCloseAndQuitSaves()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        MagazaManager magaza = Oyun.Bul<MagazaManager>();
        GameObject panel = Oyun.Nesne("Magaza");
        // objeAc toggles, so a second call closes the panel; objeKapat only closes.
        magaza.objeAc(panel);
        Assert.True(panel.activeSelf);
        magaza.objeAc(panel);
        Assert.False(panel.activeSelf);
        magaza.objeAc(panel);
        magaza.objeKapat(panel);
        Assert.False(panel.activeSelf);

        magaza.ekranDegistir("2Ogren");
        // One frame is enough for the scene name, because the load happens at the end of that
        // frame.
        Player.Frame();
        Assert.Equal("2Ogren", SceneManager.GetActiveScene().name);
        kontrol.menucu();
        Player.Run(0.04f);
        Assert.Equal("1Menu", SceneManager.GetActiveScene().name);

        kontrol.star = 3;
        // The menu was rebuilt, so the first MagazaManager was destroyed and is found again.
        Oyun.Bul<MagazaManager>().Quit();
        Assert.Equal(3, PlayerPrefs.GetInt("star"));
        Assert.False(Player.running);
    }

    [Fact]
    public void OnlyAFinishedVideoGivesFreeStars()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        MagazaManager magaza = Oyun.Bul<MagazaManager>();
        // After Player.Reset the ad finishes, and a finished video adds five stars: 50 becomes 55,
        // shown and saved.
        magaza.star();
        Assert.Equal(55, kontrol.star);
        Assert.Equal("Stars: 55", Oyun.Yazi("Star"));
        Assert.Equal(55, PlayerPrefs.GetInt("star"));

        Advertisement.nextResult = ShowResult.Skipped;
        magaza.star();
        Assert.Equal(55, kontrol.star);
        Assert.Contains("You canceled the video", Oyun.Uyari());

        Advertisement.nextResult = ShowResult.Failed;
        // Turkish is chosen so that the failure message comes in that language.
        kontrol.dilSecimi = 1;
        magaza.star();
        Assert.Equal(55, kontrol.star);
        Assert.Contains("Nete bağlı", Oyun.Uyari());
    }

    [Fact]
    public void HelpsCostTheirPriceAndTooFewStarsOnlyWarn()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        MagazaManager magaza = Oyun.Bul<MagazaManager>();
        for (int i = 1; i <= 6; i++)
        {
            magaza.BuyYardim(i);
        }
        // Helps 1 to 6 cost 1, 3, 1, 5, 1 and 3 stars, 14 in all, so 50 leaves 36; each allowance
        // ends at 3.
        Assert.Equal(50 - 1 - 3 - 1 - 5 - 1 - 3, kontrol.star);
        Assert.Equal(new[] { 3, 3, 3, 3, 3, 3 }, new[] { kontrol.yanlisYapmaHakki, kontrol.sureArttirmaHakki, kontrol.sekilSayisiAzaltmaHakki,
            kontrol.sekilCesidiAzaltmaHakki, kontrol.bolumuTekrarEtmeHakki, kontrol.bolumdeBeklemeHakki });
        Assert.Equal("Pauses: 3", Oyun.Yazi("BeklemeHakki"));
        Assert.Null(Oyun.Uyari());

        kontrol.star = 4;
        // Four stars are fewer than help 4's price of 5, so nothing changes and only the warning
        // shows.
        magaza.BuyYardim(4);
        Assert.Equal((4, 3), (kontrol.star, kontrol.sekilCesidiAzaltmaHakki));
        Assert.Contains("You don't have enough Star", Oyun.Uyari());
        kontrol.star = 0;
        magaza.BuyYardim(1);
        Assert.Equal((0, 3), (kontrol.star, kontrol.yanlisYapmaHakki));
    }

    [Fact]
    public void StarPacksAreDeclinedUnpaidAndAddTheirStarsWhenPaid()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        MagazaManager magaza = Oyun.Bul<MagazaManager>();
        // With paysForTests unset the store declines, so no stars are added.
        Assert.Contains("purchase of star5 declined", Oyun.Cikti(() => magaza.BuyStar(1)));
        Assert.Equal(50, kontrol.star);

        UnityPurchasing.paysForTests = true;
        magaza.BuyStar(1);
        Assert.Equal(55, kontrol.star);
        magaza.BuyStar(9);
        // Pack 9 adds 1300: 55 plus 1300 is 1355.
        Assert.Equal(1355, kontrol.star);
        Assert.Equal("Stars: 1355", Oyun.Yazi("Star"));
        Assert.Equal(1355, PlayerPrefs.GetInt("star"));
    }

    [Fact]
    public void SlidersSetTheMusicOrEverySound()
    {
        Oyun.Baslat();
        MagazaManager magaza = Oyun.Bul<MagazaManager>();
        AudioSource[] sesler = Oyun.Bul<ParaScript>().tesekkur;
        magaza.muzik.value = 40;
        // Slider values run to 100: 40 sets only the last source, the music, to 0.4; the effects
        // slider then sets all four to 0.2, the music too.
        magaza.sesMuzik(magaza.muzik);
        Assert.Equal(new[] { 1f, 1f, 1f, 0.4f }, sesler.Select(s => s.volume));
        magaza.efekt.value = 20;
        magaza.sesEfekt(magaza.efekt);
        Assert.All(sesler, s => Assert.Equal(0.2f, s.volume));
    }

    [Fact]
    public void TutorialWalksItsPanelsAndItsEndRewardsAndGoesToTheMenu()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        Oyun.Yukle("2Ogren");
        LearnManager ogren = Oyun.Bul<LearnManager>();
        string[] paneller = { "ResimPaneli", "SoruPaneli", "OlumluCevapPaneli", "OlumsuzCevapPaneli", "YardimPaneli", "StarPaneli" };
        // Names of the open panels; exactly one is expected at each step, and the back button is
        // disabled only on the first.
        string Gorunen() => string.Join(",", paneller.Where(p => Oyun.Nesne(p).activeSelf));
        Assert.Equal(("ResimPaneli", false), (Gorunen(), ogren.gerici.interactable));
        for (int i = 1; i < 6; i++)
        {
            ogren.ileri();
            Assert.Equal((paneller[i], true), (Gorunen(), ogren.gerici.interactable));
        }
        for (int i = 4; i >= 0; i--)
        {
            ogren.geri();
            Assert.Equal(paneller[i], Gorunen());
        }
        Assert.False(ogren.gerici.interactable);

        // Six steps forward go past the last panel: that end gives five stars and asks for the
        // menu, which the frames below load.
        for (int i = 0; i < 6; i++)
        {
            ogren.ileri();
        }
        Player.Run(0.04f);
        Assert.Equal(55, kontrol.star);
        Assert.Equal("1Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PromotedGamesShowTwoDifferentGamesThatOpenTheirLinksAndChangePictures()
    {
        Oyun.Baslat();
        oyunReklam reklam = Oyun.Bul<oyunReklam>();
        oyunlar birinci = reklam.oyun.Single(o => o.oyunIsmi == Oyun.Yazi("Oyun1Isim"));
        Assert.NotEqual(Oyun.Yazi("Oyun1Isim"), Oyun.Yazi("Oyun2Isim"));
        Assert.Contains("OpenURL: " + birinci.link + "\n", Oyun.Cikti(() => Oyun.Nesne("Oyun1Buton").GetComponent<Button>().onClick.Invoke()));

        Image resim = Oyun.Nesne("Oyun1Buton").GetComponent<Image>();
        var gorulen = new System.Collections.Generic.HashSet<Sprite>();
        // Each pass runs 50 frames; over 200 seconds the first button's picture stays among that
        // game's pictures and shows two different ones.
        for (int saniye = 0; saniye < 200; saniye++)
        {
            Assert.Contains(resim.sprite, birinci.resimler);
            gorulen.Add(resim.sprite);
            Player.Run(1);
        }
        Assert.Equal(2, gorulen.Count);
    }

    [Fact]
    public void SupporterCardShowsItsPhotoOrThanksWithoutALink()
    {
        string dosya = Path.GetTempFileName();
        File.WriteAllBytes(dosya, new byte[] { 1, 2, 3 });
        // The photo link is a file URI to three written bytes; the test expects those bytes back
        // from the texture and an empty thanks line.
        Oyun.Baslat(new System.Uri(dosya).AbsoluteUri);
        RawImage foto = Oyun.Nesne("Bagisci").GetComponent<RawImage>();
        Assert.Equal(new byte[] { 1, 2, 3 }, foto.texture.EncodeToPNG());
        Assert.Equal(("Teacher", "Supporter", "Support", ""), (Oyun.Yazi("BagisciIs"), Oyun.Yazi("BagisciIsim"), Oyun.Yazi("BagisciButonYazi"), Oyun.Yazi("BagisciTesekkur")));
        File.Delete(dosya);

        // An empty link leaves no texture and shows the Turkish thanks instead.
        Oyun.Baslat();
        Assert.Null(Oyun.Nesne("Bagisci").GetComponent<RawImage>().texture);
        Assert.Equal("Teşekkürler", Oyun.Yazi("BagisciTesekkur"));
    }
}
