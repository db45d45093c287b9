// The host's part: the game's scenes as plain code, since engine scenes are not written. Each
// method creates what the scene would hold, with inspector values as a designer would set them.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Registers the scenes with the engine stand-in and launches the game; the tests build the very
/// same objects.
/// </summary>
public static class Sahneler
{
    /// <summary>
    /// Baslat registers and loads this name first, so the game always starts in the Giris scene.
    /// </summary>
    public const string ilkSahne = "0Giris";
    /// <summary>
    /// Set by Baslat before any scene is loaded and read only by Menu, so every Menu build gets the
    /// same address; an empty string when the program was started without an argument.
    /// </summary>
    static string resimLinki;

    /// <summary>
    /// Builds the first scene and runs frames until the menu has started. resimLink is the
    /// supporter card's photo address.
    /// </summary>
    public static void Baslat(string resimLink)
    {
        resimLinki = resimLink;
        // Each scene name is paired with the method that builds its objects; the name passed to
        // SceneManager.LoadScene must match one of these strings exactly.
        Player.Register(ilkSahne, Giris);
        Player.Register("1Menu", Menu);
        Player.Register("2Ogren", Ogren);
        Player.Register("3Oyun", Oyun);
        Player.Register("5Test", Test);
        SceneManager.LoadScene(ilkSahne);
        // The same call that the "wait" command makes, here giving Giris and the menu it leads to
        // time to run Awake and Start before the first screen is printed.
        Player.Run(0.1f);
    }

    static void Giris()
    {
        GameObject ortak = new GameObject("Ortak");
        ortak.AddComponent<GoogleReklamlar>();
        OrtakKullanilanlar kontrol = ortak.AddComponent<OrtakKullanilanlar>();
        kontrol.levelIsmi = "1Menu";
        // Created inactive, so the whole message box stays hidden: its children are active
        // themselves, but activeInHierarchy is false under an inactive parent.
        kontrol.MesajObjesi = Nesne("Mesaj", ortak.transform, false);
        // The chain is Mesaj > MesajKutu > MesajPanel, and both message texts go under MesajPanel.
        Transform kutu = Nesne("MesajPanel", Nesne("MesajKutu", kontrol.MesajObjesi.transform).transform).transform;
        Yazi("MesajBaslik", kutu);
        Yazi("MesajAciklama", kutu);
        ortak.AddComponent<UnityReklamlar>();
        ParaScript para = ortak.AddComponent<ParaScript>();
        // All four sources sit on the same object; they are told apart only by their order in the
        // array.
        para.tesekkur = new[] { ortak.AddComponent<AudioSource>(), ortak.AddComponent<AudioSource>(), ortak.AddComponent<AudioSource>(), ortak.AddComponent<AudioSource>() };
        ortak.AddComponent<AppPaused>();
    }

    static void Menu()
    {
        GameObject menu = new GameObject("Menu");
        MagazaManager magaza = menu.AddComponent<MagazaManager>();
        DilManager dil = menu.AddComponent<DilManager>();
        dil.eng = Nesne("English", menu.transform).AddComponent<Toggle>();
        dil.turk = Nesne("Turkce", menu.transform).AddComponent<Toggle>();
        magaza.muzik = Nesne("Muzik", menu.transform).AddComponent<Slider>();
        magaza.efekt = Nesne("Efekt", menu.transform).AddComponent<Slider>();
        // The chained assignment gives both sliders 100.
        magaza.muzik.value = magaza.efekt.value = 100;
        Etiket(dil, Yazi("Baslik", menu.transform), 0, "Memory", "Hafıza");
        Etiket(dil, Yazi("Star", menu.transform), 1, "Stars: ", "Yıldız: ");
        YardimEtiketleri(dil, menu.transform);
        // Etiket returns the Text it registered, so the shop label can be hidden in the same line
        // and still stay in dil.diller.
        Etiket(dil, Yazi("Magaza", menu.transform), 0, "Shop", "Mağaza").gameObject.SetActive(false);

        oyunReklam reklam = Nesne("OyunReklam", menu.transform).AddComponent<oyunReklam>();
        // Two panels are built for the three games added below.
        reklam.oyunPanel = new[] { OyunPaneli("Oyun1", reklam.transform), OyunPaneli("Oyun2", reklam.transform) };
        for (int i = 1; i <= 3; i++)
        {
            // Each game gets two sprites named after it, e.g. game2a and game2b for i = 2.
            reklam.oyun.Add(new oyunlar { oyunIsmi = "Game " + i, link = "https://example.org/game" + i, resimler = new[] { new Sprite { name = "game" + i + "a" }, new Sprite { name = "game" + i + "b" } } });
        }

        GameObject kart = Nesne("Bagisci", menu.transform);
        kart.AddComponent<RawImage>();
        // BagisciIsim hangs under the BagisciIs text, not directly under the card.
        Yazi("BagisciIsim", Yazi("BagisciIs", kart.transform).transform);
        Yazi("BagisciButonYazi", Nesne("BagisciButon", kart.transform).transform);
        Yazi("BagisciTesekkur", kart.transform);
        bagisciTeacher bagisci = kart.AddComponent<bagisciTeacher>();
        bagisci.kisininIsi = "Teacher";
        bagisci.kisininIsmi = "Supporter";
        bagisci.kisininButonIsmi = "Support";
        bagisci.kisininResimLinki = resimLinki;
    }

    static void Ogren()
    {
        GameObject ogren = new GameObject("Ogren");
        LearnManager learn = ogren.AddComponent<LearnManager>();
        learn.gerici = Nesne("Geri", ogren.transform).AddComponent<Button>();
        // Unlike the five panels built with Panel, this one starts active.
        learn.resimPaneli = Yazi("ResimPaneli", ogren.transform, "Pictures drop into the slots one by one.").gameObject;
        learn.soruPaneli = Panel("SoruPaneli", ogren.transform, "Then say how many of each kind you saw.");
        learn.OlumluCevapPaneli = Panel("OlumluCevapPaneli", ogren.transform, "A right answer plays the round again.");
        learn.OlumsuzCevapPaneli = Panel("OlumsuzCevapPaneli", ogren.transform, "A wrong answer opens the help box.");
        learn.YardımPaneli = Panel("YardimPaneli", ogren.transform, "Helps make the round easier.");
        learn.starPaneli = Panel("StarPaneli", ogren.transform, "Helps cost stars; videos give stars.");
    }

    static void Oyun()
    {
        GameObject oyun = new GameObject("Oyun");
        resimSpawner spawner = oyun.AddComponent<resimSpawner>();
        spawner.resimKutusu = Nesne("ResimKutusu", oyun.transform);
        for (int i = 1; i <= 30; i++)
        {
            // Thirty slots, Yer1 to Yer30, each with an Image, so Ekran prints a slot's sprite
            // name once one is set.
            Nesne("Yer" + i, spawner.resimKutusu.transform).AddComponent<Image>();
        }
        // Eighteen kinds, resim1 to resim18, matching the eighteen answer boxes that Test builds
        // in the same order.
        spawner.resimler = Enumerable.Range(1, 18).Select(i => new Sprite { name = "resim" + i }).ToArray();
        // The RectTransform is a second component next to the Transform the constructor added.
        // resim.transform returns the object's first Transform, so Sayi, Cesit and Bekleme are
        // parented there.
        spawner.resim = Nesne("Degerler", oyun.transform).AddComponent<RectTransform>();
        spawner.sayi = Yazi("Sayi", spawner.resim.transform);
        spawner.cesit = Yazi("Cesit", spawner.resim.transform);
        spawner.beklemeSüresi = Yazi("Bekleme", spawner.resim.transform);
        spawner.yardimKutusu = Nesne("YardimKutusu", oyun.transform, false);

        GameObject dugmeler = new GameObject("Dugmeler");
        dugmeler.AddComponent<MagazaManager>();
        // This scene's labels use indices 8 to 10 here and 2 to 7 in the help box.
        DilManager dil = dugmeler.AddComponent<DilManager>();
        Etiket(dil, spawner.sayi, 8, "Pictures: ", "Şekil sayısı: ");
        Etiket(dil, spawner.cesit, 9, "Kinds: ", "Şekil çeşidi: ");
        Etiket(dil, spawner.beklemeSüresi, 10, "Wait: ", "Bekleme: ");
        YardimEtiketleri(dil, spawner.yardimKutusu.transform);
        Etiket(dil, Yazi("Duraklat", dugmeler.transform), 0, "Paused", "Durdu").gameObject.SetActive(false);
    }

    static void Test()
    {
        GameObject test = new GameObject("Test");
        // One box per kind, Cevap1 to Cevap18; TestSorulari.Start hides the boxes past the number
        // of kinds in play.
        test.AddComponent<TestSorulari>().cevaplar = Enumerable.Range(1, 18).Select(i => Nesne("Cevap" + i, test.transform).AddComponent<InputField>()).ToArray();
    }

    /// <summary>
    /// Menu and Oyun share these six help labels, with indices 2 to 7, so both scenes show the same
    /// counts.
    /// </summary>
    static void YardimEtiketleri(DilManager dil, Transform ebeveyn)
    {
        Etiket(dil, Yazi("YanlisHakki", ebeveyn), 2, "Mistakes: ", "Yanlış hakkı: ");
        Etiket(dil, Yazi("SureHakki", ebeveyn), 3, "More time: ", "Süre arttırma: ");
        Etiket(dil, Yazi("SayiHakki", ebeveyn), 4, "Fewer pictures: ", "Şekil azaltma: ");
        Etiket(dil, Yazi("CesitHakki", ebeveyn), 5, "Fewer kinds: ", "Çeşit azaltma: ");
        Etiket(dil, Yazi("TekrarHakki", ebeveyn), 6, "Repeats: ", "Tekrar hakkı: ");
        Etiket(dil, Yazi("BeklemeHakki", ebeveyn), 7, "Pauses: ", "Bekleme hakkı: ");
    }

    static Text Etiket(DilManager dil, Text yer, int deger, string eng, string turk)
    {
        // Only appends, without a check for duplicates, so registering the same Text twice gives
        // it two entries.
        dil.diller.Add(new dilAyar { textYeri = yer, deger = deger, eng = eng, turk = turk });
        return yer;
    }

    static GameObject OyunPaneli(string isim, Transform ebeveyn)
    {
        GameObject panel = Nesne(isim, ebeveyn);
        GameObject buton = Nesne(isim + "Buton", panel.transform);
        // The button object holds both a Button and an Image, so Ekran prints its sprite's name.
        buton.AddComponent<Button>();
        buton.AddComponent<Image>();
        Yazi(isim + "Isim", panel.transform);
        return panel;
    }

    static GameObject Panel(string isim, Transform ebeveyn, string yazi)
    {
        GameObject panel = Yazi(isim, ebeveyn, yazi).gameObject;
        // Panels begin hidden.
        panel.SetActive(false);
        return panel;
    }

    static Text Yazi(string isim, Transform ebeveyn, string yazi = "")
    {
        Text text = Nesne(isim, ebeveyn).AddComponent<Text>();
        text.text = yazi;
        return text;
    }

    static GameObject Nesne(string isim, Transform ebeveyn, bool acik = true)
    {
        GameObject nesne = new GameObject(isim);
        // SetParent puts the object under ebeveyn; its visibility then depends on the active flags
        // of every ancestor.
        nesne.transform.SetParent(ebeveyn);
        nesne.SetActive(acik);
        return nesne;
    }
}
