/*
 * Shows ads for other games in one or two panels. oyunlar holds each game's name, link and sprites
 * from the inspector. Start caches each panel's Button, Image and Text, oyunSec draws a random
 * game for each panel, and butonAyarla binds the clicks and labels. Coroutines then swap each
 * panel's picture to a random sprite of its game every few seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class oyunlar {
    public string oyunIsmi;
    public string link;
    public Sprite[] resimler;
}

public class oyunReklam : MonoBehaviour
{
    #region Public
    public GameObject[] oyunPanel;
    public int[] oyunNumarasi;
    public List<oyunlar> oyun = new List<oyunlar>();
    #endregion
    #region Private
    /// <summary>
    /// Named numbers used as indexes and bounds; Random.Range(uc, sekiz) gives 3 to 7.
    /// </summary>
    private const int sekiz = 8;
    private const int uc = 3;
    private const int iki = 2;
    private const int bir = 1;
    private const int sifir = 0;

    private Button[] oyunButton;
    private Image[] oyunImage;
    private Text[] oyunIsim;
    #endregion



    void Start()
    {
        // Any oyunNumarasi set in the inspector is replaced here by zeros before drawing.
        oyunNumarasi = new int[oyunPanel.Length];
        oyunButton = new Button[oyunPanel.Length];
        oyunImage = new Image[oyunPanel.Length];
        oyunIsim = new Text[oyunPanel.Length];

        for (int i = sifir; i < oyunPanel.Length; i++)
        {
            // Each panel needs child 0 with a Button and an Image, and child 1 with a Text.
            oyunButton[i] = oyunPanel[i].transform.GetChild(sifir).transform.GetComponent<Button>();
            oyunImage[i] = oyunPanel[i].transform.GetChild(sifir).transform.GetComponent<Image>();
            oyunIsim[i] = oyunPanel[i].transform.GetChild(bir).transform.GetComponent<Text>();
        }

        oyunSec();

    }

    void oyunSec()
    {
        // Random.Range with ints excludes the upper bound, so indexes run from 0 to oyun.Count -
        // 1; only the first two entries are drawn.
        oyunNumarasi[sifir] = Random.Range(sifir, oyun.Count);
        // With two panels and more than one game, the draw repeats until both panels show
        // different games.
        if (oyunPanel.Length == iki)
        {
            oyunNumarasi[bir] = Random.Range(sifir, oyun.Count);
            if (oyunNumarasi[sifir] == oyunNumarasi[bir] && oyun.Count > bir)
            {
                this.oyunSec();
                return;
            }

        }
        butonAyarla();

    }

    public void gonder(string linkim)
    {
        Application.OpenURL(linkim);
    }

    public void linkAta(int i)
    {
        // The lambda captures the parameter i, so each button opens its own panel's link, read
        // from oyunNumarasi at click time.
        this.oyunButton[i].onClick.AddListener(() => { gonder(this.oyun[oyunNumarasi[i]].link); });
        oyunImage[i].sprite = this.oyun[oyunNumarasi[i]].resimler[sifir];
        oyunIsim[i].text = this.oyun[oyunNumarasi[i]].oyunIsmi;
    }

    void butonAyarla()
    {
        for (int i = sifir; i < oyunPanel.Length; i++)
        {
            linkAta(i);
        }
        StartCoroutine(resimDegis1());
        if (oyunPanel.Length == iki)
        {
            StartCoroutine(resimDegis2());
        }
    }



    #region Resim değiştirme

    IEnumerator resimDegis1()
    {
        // Whole seconds from 3 to 7.
        int zaman = Random.Range(uc, sekiz);

        int index = Random.Range(sifir, this.oyun[oyunNumarasi[sifir]].resimler.Length);
        oyunImage[sifir].sprite = this.oyun[oyunNumarasi[sifir]].resimler[index];


        yield return new WaitForSeconds(zaman);

        // A new copy of the coroutine starts after the wait, so the picture keeps changing.
        this.StartCoroutine(resimDegis1());
    }

    IEnumerator resimDegis2()
    {
        int zaman = Random.Range(uc, sekiz);

        int index = Random.Range(sifir, oyun[oyunNumarasi[bir]].resimler.Length);
        oyunImage[bir].sprite = oyun[oyunNumarasi[bir]].resimler[index];

        yield return new WaitForSeconds(zaman);

        StartCoroutine(resimDegis2());
    }

    #endregion



}
