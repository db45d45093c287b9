/*
 * Holds game-wide state shared through the static control field: difficulty values, star, helper
 * counters, language choice and per-sprite counts. Awake keeps the first instance alive across
 * scene loads and destroys later copies. It then seeds defaults on the first launch or loads
 * PlayerPrefs, counting launches in ilkkez. Start caches the warning panel's Text parts and loads
 * levelIsmi. Kaydet and Yukle mirror the same PlayerPrefs keys, and ShowUyari fills and shows the
 * warning panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OrtakKullanilanlar : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance in Awake; the other scripts shown reach the shared state through
    /// this field.
    /// </summary>
    public static OrtakKullanilanlar control;
    public int ilkkez;
    public string levelIsmi;
    public int cezaDurumu;

    [Header("Sekil cikma degerleri")]
    public int sekilSayisi = 10;
    public int sekilCesidi = 2;
    public float sekilBeklemeSuresi = 3f;

    [Header("Kazanilan para durumlari")]
    public int star = 50;
    public int reklamGorunmeSiniri = 5;
    public float kalanSurem = 10f;


    [Header("Yardimci hak degerleri")]
    public int yanlisYapmaHakki;
    public int sureArttirmaHakki;
    public int sekilSayisiAzaltmaHakki;
    public int sekilCesidiAzaltmaHakki;
    public int bolumuTekrarEtmeHakki;
    public int bolumdeBeklemeHakki;
    public bool reklamVar;

    [Header("Uyarı Elementleri")]
    public GameObject MesajObjesi;
    Text basim;
    Text acikla;

    [Header("Cıkan resimlerin sayısı")]
    public int[] resimSayilari = new int[18];

    [Header("Cevap Elementleri")]
    public bool kontrol;
    public bool yanlisCevap;
    public TestSorulari testci;

    public int dilSecimi;
    public GoogleReklamlar google;
    public bool siniriAs;


    private void Awake()
    {
        if (control == null)
        {
            DontDestroyOnLoad(gameObject);
            control = this;
        }
        else if (control != this)
        {
            Destroy(gameObject);
        }
        // PlayerPrefs.GetInt gives 0 for a missing key, so a fresh install takes the defaults
        // branch.
        ilkkez = PlayerPrefs.GetInt("ilkkez");
        google = GetComponent<GoogleReklamlar>();


        // These defaults stay in memory until Kaydet runs. reklamGorunmeSiniri becomes 10 here,
        // not the field's initial 5.
        if (ilkkez == 0)
        {
            sekilSayisi = 10;
            sekilCesidi = 2;
            sekilBeklemeSuresi = 3f;
            cezaDurumu = 0;

            yanlisYapmaHakki = 2;
            sureArttirmaHakki = 2;
            sekilSayisiAzaltmaHakki = 2;
            sekilCesidiAzaltmaHakki = 2;
            bolumuTekrarEtmeHakki = 2;
            bolumdeBeklemeHakki = 2;

            star = 50;
            reklamGorunmeSiniri = 10;

            dilSecimi = 0;

            ilkkez++;
        }
        else
        {
            Yukle();
            // Counts launches; MagazaManager compares this value with 5 and 20 to decide which ads
            // to request.
            ilkkez++;
        }
    }

    // Use this for initialization
    void Start()
    {
        // The title and body Texts must be children 0 and 1 under MesajObjesi's child 0, child 0.
        basim = MesajObjesi.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>();
        acikla = MesajObjesi.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>();
        // Loads levelIsmi as set in the inspector; DontDestroyOnLoad keeps this object alive
        // through the load.
        SceneManager.LoadScene(levelIsmi);
    }

    public void ShowUyari(string bas, string aciklama)
    {
        MesajObjesi.SetActive(true);
        basim.text = bas;
        acikla.text = aciklama;
    }

    public void kapatLan()
    {
        MesajObjesi.SetActive(false);
    }


    private void OnApplicationQuit()
    {

        // Quitting from "5Test" or "3Oyun" lowers cezaDurumu by one before the save.
        if (SceneManager.GetActiveScene().name == "5Test" || SceneManager.GetActiveScene().name == "3Oyun")
        {
            cezaDurumu--;
        }
        Kaydet();
    }


    public void menucu()
    {
        SceneManager.LoadScene("1Menu");
    }

    /// <summary>
    /// ilkkez is written here, but Yukle skips it because Awake reads it directly. resimSayilari
    /// and reklamVar are not saved.
    /// </summary>
    public void Kaydet()
    {
        PlayerPrefs.SetInt("sekilSayisi", sekilSayisi);
        PlayerPrefs.SetInt("sekilCesidi", sekilCesidi);
        PlayerPrefs.SetFloat("sekilBeklemeSuresi", sekilBeklemeSuresi);
        PlayerPrefs.SetInt("cezaDurumu", cezaDurumu);
        PlayerPrefs.SetInt("yanlisYapmaHakki", yanlisYapmaHakki);
        PlayerPrefs.SetInt("sureArttirmaHakki", sureArttirmaHakki);
        PlayerPrefs.SetInt("sekilSayisiAzaltmaHakki", sekilSayisiAzaltmaHakki);
        PlayerPrefs.SetInt("sekilCesidiAzaltmaHakki", sekilCesidiAzaltmaHakki);
        PlayerPrefs.SetInt("bolumuTekrarEtmeHakki", bolumuTekrarEtmeHakki);
        PlayerPrefs.SetInt("bolumdeBeklemeHakki", bolumdeBeklemeHakki);
        PlayerPrefs.SetInt("star", star);
        PlayerPrefs.SetInt("reklamGorunmeSiniri", reklamGorunmeSiniri);
        PlayerPrefs.SetInt("dilSecimi", dilSecimi);
        PlayerPrefs.SetInt("ilkkez", ilkkez);
    }

    public void Yukle()
    {
        sekilSayisi = PlayerPrefs.GetInt("sekilSayisi");
        sekilCesidi = PlayerPrefs.GetInt("sekilCesidi");
        sekilBeklemeSuresi = PlayerPrefs.GetFloat("sekilBeklemeSuresi");
        cezaDurumu = PlayerPrefs.GetInt("cezaDurumu");
        yanlisYapmaHakki = PlayerPrefs.GetInt("yanlisYapmaHakki");
        sureArttirmaHakki = PlayerPrefs.GetInt("sureArttirmaHakki");
        sekilSayisiAzaltmaHakki = PlayerPrefs.GetInt("sekilSayisiAzaltmaHakki");
        sekilCesidiAzaltmaHakki = PlayerPrefs.GetInt("sekilCesidiAzaltmaHakki");
        bolumuTekrarEtmeHakki = PlayerPrefs.GetInt("bolumuTekrarEtmeHakki");
        bolumdeBeklemeHakki = PlayerPrefs.GetInt("bolumdeBeklemeHakki");
        star = PlayerPrefs.GetInt("star");
        reklamGorunmeSiniri = PlayerPrefs.GetInt("reklamGorunmeSiniri");
        dilSecimi = PlayerPrefs.GetInt("dilSecimi");
    }
}
