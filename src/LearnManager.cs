/*
 * Steps a tutorial through six panels in fixed order: resimPaneli, soruPaneli, OlumluCevapPaneli,
 * OlumsuzCevapPaneli, YardımPaneli, starPaneli. neredeyiz holds the index of the visible one.
 * ileri hides the current panel and shows the next, geri does the reverse, and gerici is disabled
 * while the first panel shows. Going forward from the last panel calls starKazandir(0) on the
 * scene's UnityReklamlar and loads "1Menu".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LearnManager : MonoBehaviour {

    /// <summary>
    /// Runs 0 to 5 in the panel order above; the scene must start with only resimPaneli active.
    /// </summary>
    public int neredeyiz;
    public Button gerici;
    UnityReklamlar reklam;
    public GameObject resimPaneli;
    public GameObject soruPaneli;
    public GameObject OlumluCevapPaneli;
    public GameObject OlumsuzCevapPaneli;
    public GameObject YardımPaneli;
    public GameObject starPaneli;

    void Start () {
        gerici.interactable = false;
        reklam = FindObjectOfType<UnityReklamlar>();
        
    }

    public void ileri()
    {
        // LoadScene takes effect after this frame, so the method runs on, matches no branch below
        // and leaves neredeyiz at 6.
        if (neredeyiz == 5)
        {
            reklam.starKazandir(0);
            SceneManager.LoadScene("1Menu");

        }

        if (neredeyiz == 0)
        {
            resimPaneli.SetActive(false);
            soruPaneli.SetActive(true);
            gerici.interactable = true;
        }else if (neredeyiz == 1)
        {
            soruPaneli.SetActive(false);
            OlumluCevapPaneli.SetActive(true);
        }
        else if (neredeyiz == 2)
        {
            OlumluCevapPaneli.SetActive(false);
            OlumsuzCevapPaneli.SetActive(true);
        }
        else if (neredeyiz == 3)
        {
            OlumsuzCevapPaneli.SetActive(false);
            YardımPaneli.SetActive(true);
        }
        else if (neredeyiz == 4)
        {
            YardımPaneli.SetActive(false);
            starPaneli.SetActive(true);
        }

        neredeyiz++;
    }

    public void geri()
    {
        // At 0 no branch matches, yet the counter would still drop; gerici is non-interactable
        // there, which keeps the button from reaching that case.
        if (neredeyiz == 1)
        {
            soruPaneli.SetActive(false);
            resimPaneli.SetActive(true);
            gerici.interactable = false;

        }
        else if (neredeyiz == 2)
        {
            OlumluCevapPaneli.SetActive(false);
            soruPaneli.SetActive(true);
        }
        else if (neredeyiz == 3)
        {
            OlumsuzCevapPaneli.SetActive(false);
            OlumluCevapPaneli.SetActive(true);
        }
        else if (neredeyiz == 4)
        {
            YardımPaneli.SetActive(false);
            OlumsuzCevapPaneli.SetActive(true);
        }
        else if (neredeyiz == 5)
        {
            starPaneli.SetActive(false);
            YardımPaneli.SetActive(true);
        }
        neredeyiz--;
    }
}
