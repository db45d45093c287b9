/*
 * Runs one round. Every sekilBeklemeSuresi seconds of level time, it puts a random sprite from the
 * first sekilCesidi entries of resimler into a random unused child slot of resimKutusu and counts
 * it in resimSayilari. After sekilSayisi sprites, the next tick loads "5Test". Start copies the
 * difficulty values, clears the counts and starts a slide animation of resim. When yanlisCevap is
 * set, it shows yardimKutusu and stops time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class resimSpawner : MonoBehaviour {
    

    public GameObject resimKutusu;
    public Sprite[] resimler;
    public int resimcesitmiktari;

    public int silGitsin;
    float kontrolzamani;
    int resimSiniri;
    public List<GameObject> resimListesi = new List<GameObject>();
    // Use this for initialization
    void Start () {
        OrtakKullanilanlar.control.siniriAs = false;
        kontrolzamani = OrtakKullanilanlar.control.sekilBeklemeSuresi;
        resimcesitmiktari = OrtakKullanilanlar.control.sekilCesidi;
        resimSiniri = OrtakKullanilanlar.control.sekilSayisi;



        for (int i = 0; i < resimKutusu.transform.childCount; i++)
        {
            resimListesi.Add(resimKutusu.transform.GetChild(i).gameObject);
        }
        for(int s = 0; s < OrtakKullanilanlar.control.resimSayilari.Length; s++)
        {
            OrtakKullanilanlar.control.resimSayilari[s] = 0;
        }

        StartCoroutine(degerler());
        yardimKutusu.SetActive(OrtakKullanilanlar.control.yanlisCevap);
        if (OrtakKullanilanlar.control.yanlisCevap)
        {
            timer(0);
        }
        else
        {
            timer(1);
        }
    }


    IEnumerator degerler()
    {
        float delayTime = 1;
        float speed = 2.5f;
        float animatePercent = 0;
        int dir = 1;
        // Sliding up from y -800 to -200 takes 1/2.5 = 0.4 s. The panel holds until 1.4 s after
        // start, then slides back, and the loop ends once the percent drops below 0.
        // Time.deltaTime is 0 while timeScale is 0, so the slide waits.
        float endDelayTime = Time.time + 1 / speed + delayTime;

        while (animatePercent >= 0)
        {
            animatePercent += Time.deltaTime * speed * dir;

            if (animatePercent >= 1)
            {
                animatePercent = 1;

                if (Time.time > endDelayTime)
                {
                    dir = -1;
                }
            }
            resim.anchoredPosition = Vector3.up * Mathf.Lerp(-800, -200, animatePercent);

            yield return null;
        }
    }

    public RectTransform resim;
    public Text sayi;
    public Text cesit;
    public Text beklemeSüresi;
    public GameObject yardimKutusu;

    public void timer(int i)
    {
        Time.timeScale = i;
    }

    public void resimBelirle()
    {
        // resimKutusu needs at least sekilSayisi children, since each sprite removes its slot from
        // resimListesi.
        if (resimSiniri !=0)
        {
            int ranResim = Random.Range(0, resimcesitmiktari);
            resimSiniri--;
            silGitsin = Random.Range(0, resimListesi.Count);
            resimListesi[silGitsin].transform.GetComponent<Image>().sprite = resimler[ranResim];
            resimListesi.RemoveAt(silGitsin);
            OrtakKullanilanlar.control.resimSayilari[ranResim]++;
        }
        else
        {
            SceneManager.LoadScene("5Test");
        }
    }

    private void Update()
    {

        if (Time.timeSinceLevelLoad > kontrolzamani)
        {
            // The next deadline counts from the current time. Example with 3 s and sekilSayisi 10:
            // sprites appear near 3, 6 and so on up to 30 s, and the tick near 33 s loads "5Test".
            kontrolzamani = Time.timeSinceLevelLoad + OrtakKullanilanlar.control.sekilBeklemeSuresi;
            resimBelirle();
        }


    }
}
