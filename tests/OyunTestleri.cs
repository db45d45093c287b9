/*
 * Plays the round scene 3Oyun and the question scene 5Test through frames and direct calls,
 * checking where pictures land, how answers are judged, what each help changes, and what pause and
 * lost focus do. Rounds are driven by Player.Run, so timings count in frames of 0.02 simulated
 * seconds scaled by Time.timeScale. A help box or a pause shows as a timeScale of 0.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class OyunTestleri
{
    [Fact]
    public void ARoundPlacesEachPictureInItsOwnSlotOneAWaitAndCountsThemByKind()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        Oyun.Yukle("3Oyun");
        Transform kutu = Oyun.Bul<resimSpawner>().resimKutusu.transform;
        // Each child of the picture box is one slot, and a slot holds a picture once its sprite is
        // set.
        Image[] yerler = Enumerable.Range(0, kutu.childCount).Select(i => kutu.GetChild(i).GetComponent<Image>()).ToArray();
        Assert.Equal("Pictures: 10", Oyun.Yazi("Sayi"));
        // 3.1 seconds is 155 frames; one picture appears per wait, so one is placed after the
        // first run and two after the second.
        Player.Run(3.1f);
        Assert.Equal(1, yerler.Count(y => y.sprite != null));
        Player.Run(3.1f);
        Assert.Equal(2, yerler.Count(y => y.sprite != null));

        // After 34.2 seconds in all, the ten pictures are placed and the round has moved on to the
        // question scene.
        Player.Run(28);
        Assert.Equal("5Test", SceneManager.GetActiveScene().name);
        Assert.Equal(10, yerler.Count(y => y.sprite != null));
        // The first two counts by kind match the sprites named resim1 and resim2 in the slots, and
        // all the counts add up to 10.
        Assert.Equal(kontrol.resimSayilari.Take(2), new[] { "resim1", "resim2" }.Select(r => yerler.Count(y => y.sprite?.name == r)));
        Assert.Equal(10, kontrol.resimSayilari.Sum());
    }

    [Theory]
    [InlineData("3", "7", false)]
    [InlineData("3", "6", true)]
    [InlineData("3", "", true)]
    public void TheTestAsksForTheKindsInPlayAndAWrongAnswerOpensHelp(string birinci, string ikinci, bool yanlis)
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        // Two kinds are set to 3 and 7 pictures, so two answer fields show, and only the answers 3
        // and 7 are right.
        kontrol.resimSayilari[0] = 3;
        kontrol.resimSayilari[1] = 7;
        Oyun.Yukle("5Test");
        TestSorulari test = Oyun.Bul<TestSorulari>();
        Assert.Same(test, kontrol.testci);
        Assert.Equal(2, test.cevaplar.Count(c => c.gameObject.activeSelf));
        test.cevaplar[0].text = birinci;
        test.cevaplar[1].text = ikinci;
        test.kontrolEt();
        // Either way the round restarts in 3Oyun; a wrong answer opens the help box and stops
        // time, and the launch count stays at 1.
        Player.Run(0.04f);

        Assert.Equal("3Oyun", SceneManager.GetActiveScene().name);
        Assert.Equal(yanlis, kontrol.yanlisCevap);
        Assert.Equal(1, PlayerPrefs.GetInt("ilkkez"));
        Assert.Equal(yanlis, Oyun.Nesne("YardimKutusu").activeSelf);
        Assert.Equal(yanlis ? 0 : 1, Time.timeScale);
    }

    [Fact]
    public void EachHelpSpendsItsAllowanceChangesItsSettingAndRestartsTheRound()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        kontrol.sekilCesidi = 3;
        kontrol.sekilBeklemeSuresi = 2.5f;
        foreach (string yardim in new[] { "sayiDusur", "cesitDusur", "sureArttir", "bekleyeBil" })
        {
            kontrol.yanlisCevap = true;
            Oyun.Yukle("3Oyun");
            Assert.True(Oyun.Nesne("YardimKutusu").activeSelf);
            Assert.Equal(0, Time.timeScale);
            // Helps are called by name through reflection, each after a wrong answer has opened
            // the help box.
            typeof(MagazaManager).GetMethod(yardim).Invoke(Oyun.Bul<MagazaManager>(), null);
            Player.Run(0.04f);
            Assert.False(kontrol.yanlisCevap);
            Assert.False(Oyun.Nesne("YardimKutusu").activeSelf);
            Assert.Equal(1, Time.timeScale);
        }
        // Each help moved its setting by one step: 10 figures to 9, 3 kinds to 2, a wait of 2.5 to
        // 3, and pauses from 2 to 3, while the stars went from 50 to 47.
        Assert.Equal((9, 2, 3f), (kontrol.sekilSayisi, kontrol.sekilCesidi, kontrol.sekilBeklemeSuresi));
        Assert.Equal((1, 1, 1, 3, 47), (kontrol.sekilSayisiAzaltmaHakki, kontrol.sekilCesidiAzaltmaHakki, kontrol.sureArttirmaHakki, kontrol.bolumdeBeklemeHakki, kontrol.star));
        Assert.Equal(9, PlayerPrefs.GetInt("sekilSayisi"));
    }

    [Fact]
    public void HelpsWithoutAllowanceOrAtTheirBoundOnlyWarn()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        MagazaManager magaza = Oyun.Bul<MagazaManager>();
        kontrol.sekilSayisiAzaltmaHakki = 0;
        // With no allowance the figure count stays at 10; at 5 figures the lower bound gives a
        // different warning.
        magaza.sayiDusur();
        Assert.Equal((10, "Sorry! You can't reduce amount of the figure."), (kontrol.sekilSayisi, Oyun.Uyari()));
        kontrol.sekilSayisi = 5;
        magaza.sayiDusur();
        Assert.Equal("Sorry! You already play the most easiest mode.", Oyun.Uyari());
        kontrol.sekilSayisi = 10;
        magaza.cesitDusur();
        Assert.Equal((2, "Sorry! You can't reduce kind of the figure."), (kontrol.sekilCesidi, Oyun.Uyari()));
        kontrol.sekilBeklemeSuresi = 2f;
        kontrol.sureArttirmaHakki = 0;
        magaza.sureArttir();
        Assert.Equal((2f, "Sorry! You don't have enough Star.If you wacth a video,you can take a ability."), (kontrol.sekilBeklemeSuresi, Oyun.Uyari()));
        // No warning restarts a round, so the menu stays.
        Assert.Equal("1Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SureArttirAtTheCapTellsTheWaitBoundFromGeniusMode()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        MagazaManager magaza = Oyun.Bul<MagazaManager>();
        magaza.sureArttir();
        Assert.Equal("Sorry! You can't reduce waiting the next figure time.", Oyun.Uyari());
        kontrol.sekilSayisi = 30;
        kontrol.sekilCesidi = 18;
        // With 30 figures and 18 kinds, the wait cap is given as genius mode; otherwise the plain
        // cap message shows, in the chosen language.
        magaza.sureArttir();
        Assert.Equal("Sorry! You already play genius mode.", Oyun.Uyari());
        kontrol.dilSecimi = 1;
        magaza.sureArttir();
        Assert.Equal("Üzgünüz! Zaten Dahi modunda oynuyorsunuz.", Oyun.Uyari());
        kontrol.sekilSayisi = 10;
        kontrol.sekilCesidi = 2;
        magaza.sureArttir();
        Assert.Equal("Üzgünüz! Daha fazla şekil bekleme süresi azaltamazsınız.", Oyun.Uyari());
    }

    [Fact]
    public void PauseFreezesTheRoundForOneUseAndLosingFocusShowsGamePaused()
    {
        OrtakKullanilanlar kontrol = Oyun.Baslat();
        Oyun.Yukle("3Oyun");
        MagazaManager magaza = Oyun.Bul<MagazaManager>();
        GameObject panel = Oyun.Nesne("Duraklat");
        magaza.Pause(panel);
        // Pausing stops time, shows the panel and uses one of the two pauses.
        Assert.Equal((0f, true, 1), (Time.timeScale, panel.activeSelf, kontrol.bolumdeBeklemeHakki));
        magaza.devam(panel);
        Assert.Equal((1f, false), (Time.timeScale, panel.activeSelf));
        kontrol.bolumdeBeklemeHakki = 0;
        magaza.Pause(panel);
        Assert.Equal((1f, false), (Time.timeScale, panel.activeSelf));
        Assert.StartsWith("Sorry! You don't have any ability.", Oyun.Uyari());

        Player.Focus(false);
        // GUI.labels is cleared each frame before OnGUI, so the label follows the focus state of
        // the frame just run.
        Player.Frame();
        Assert.Equal(new[] { "Game paused" }, GUI.labels);
        Player.Focus(true);
        Player.Frame();
        Assert.Empty(GUI.labels);
    }
}
