/*
 * Checks what a launch does with saved values: defaults on a fresh install, reading them back
 * after a save, the typed start program, ads chosen by the launch count kept as ilkkez, and the
 * penalty kept on quitting. Each test starts from Oyun.Baslat or Player.Reset, because the player
 * loop and PlayerPrefs are shared statics.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BaslangicTestleri
{
    [Fact]
    public void FirstLaunchSetsDefaultsAndLaterLaunchLoadsWhatWasSaved()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        Assert.Equal("1Menu", SceneManager.GetActiveScene().name);
        Assert.Equal((1, 50, 10, 2), (kontrol.ilkkez, kontrol.star, kontrol.reklamGorunmeSiniri, kontrol.bolumdeBeklemeHakki));

        kontrol.star = 7;
        kontrol.sekilBeklemeSuresi = 2.5f;
        kontrol.Kaydet();
        // Player.Reset keeps PlayerPrefs and nothing deletes them here, so this second launch
        // reads what Kaydet wrote and ilkkez rises from 1 to 2; control is read again because this
        // launch builds new objects.
        Player.Reset();
        Sahneler.Baslat("");
        kontrol = OrtakKullanilanlar.control;
        Assert.Equal((2, 7, 2.5f), (kontrol.ilkkez, kontrol.star, kontrol.sekilBeklemeSuresi));
        Assert.Equal("1Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void StartProgramPlaysTypedClicksAndSavesOnQuit()
    {
        Player.Reset();
        PlayerPrefs.DeleteAll();
        System.Console.SetIn(new StringReader("wait 1\nMagazaManager BuyYardim 1\nMagazaManager objeAc Magaza\nquit\n"));
        // The typed lines run in order: one second of frames, help 1 bought for one star so 50
        // becomes 49, the shop panel opened, then quit, which saves.
        string cikti = Oyun.Cikti(() => Program.Main(new string[0]));
        Assert.Contains("Star: Stars: 50", cikti);
        Assert.Contains("Star: Stars: 49\nYanlisHakki: Mistakes: 3", cikti);
        Assert.Contains("Magaza: Shop", cikti);
        Assert.Equal(49, PlayerPrefs.GetInt("star"));
    }

    [Fact]
    public void AdsFollowTheLaunchCount()
    {
        string cikti = Oyun.Cikti(() => Oyun.Baslat("", ("ilkkez", 3)));
        Assert.DoesNotContain("shown", cikti);

        cikti = Oyun.Cikti(() => Oyun.Baslat("", ("ilkkez", 4)));
        Assert.Contains("/1111111111 at Top shown", cikti);
        Assert.Contains("/2222222222 at Bottom shown", cikti);
        Assert.DoesNotContain("interstitial ca-app-pub-0000000000000000/3333333333 shown", cikti);

        cikti = Oyun.Cikti(() => Oyun.Baslat("", ("ilkkez", 19)));
        Assert.Contains("/1111111111 at Top shown", cikti);
        Assert.Contains("interstitial ca-app-pub-0000000000000000/3333333333 shown, then closed\n"
            + "Google Mobile Ads: interstitial ca-app-pub-0000000000000000/3333333333 destroyed\n"
            + "Google Mobile Ads: interstitial ca-app-pub-0000000000000000/3333333333 loaded", cikti);

        // The load after that show gets no ad: it is asked again, so the next call still shows one.
        GoogleMobileAds.Api.InterstitialAd.noFill = 1;
        GoogleReklamlar google = Oyun.Bul<GoogleReklamlar>();
        cikti = Oyun.Cikti(() => { google.buyukReklam(); google.buyukReklam(); Player.Run(0.1f); });
        // Split gives one piece more than there are matches, so two shows give three pieces.
        Assert.Equal(2, cikti.Split("3333333333 shown").Length - 1);
    }

    [Fact]
    public void QuittingDuringARoundCostsOnePenaltyButNotFromTheMenu()
    {
        Oyun.Baslat().cezaDurumu = 2;
        Application.Quit();
        Assert.Equal(2, PlayerPrefs.GetInt("cezaDurumu"));
        Assert.False(Player.running);

        // Oyun.Baslat calls Player.Reset, which sets running back to true after the quit above.
        Oyun.Baslat().cezaDurumu = 2;
        // Yukle runs two frames, enough for the round scene to load and start; quitting there
        // lowers the penalty from 2 to 1.
        Oyun.Yukle("3Oyun");
        Application.Quit();
        Assert.Equal(1, PlayerPrefs.GetInt("cezaDurumu"));
        Assert.Equal(1, PlayerPrefs.GetInt("ilkkez"));
    }
}
