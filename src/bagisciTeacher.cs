/*
 * Fills a card from inspector strings. It finds its label Texts by child index, sets the name, job
 * and button text, and then downloads a picture from kisininResimLinki into its RawImage. openLink
 * opens kisininPatorYouLinki.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class bagisciTeacher : MonoBehaviour {

    Text tesekkur;
    RawImage kisininResmi;
    Text kisininIsYeri;
    public string kisininIsi;
    Text kisininIsimYeri;
    public string kisininIsmi;
    Text kisininButonYeri;
    public string kisininButonIsmi;
    public string kisininResimLinki;
    public string kisininPatorYouLinki;
    bool goster;
    public RawImage bos;

    // Use this for initialization
    private void Start()
    {

        // The child order is fixed: child 0 holds kisininIsi with kisininIsmi below it, child 1
        // holds the button label, and child 2 holds the thank-you text.
        kisininResmi = GetComponent<RawImage>();
        tesekkur = gameObject.transform.GetChild(2).GetComponent<Text>();
        kisininIsYeri = gameObject.transform.GetChild(0).GetComponent<Text>();
        kisininIsimYeri = gameObject.transform.GetChild(0).GetChild(0).GetComponent<Text>();
        kisininButonYeri = gameObject.transform.GetChild(1).GetChild(0).GetComponent<Text>();
        kisininIsimYeri.text = kisininIsmi;
        kisininIsYeri.text = kisininIsi;
        kisininButonYeri.text = kisininButonIsmi;
        //production resimleri açmaya başlıyoruz.


        StartCoroutine(resmiAc());
    }


    public void openLink()
    {
        Application.OpenURL(kisininPatorYouLinki);
    }

    IEnumerator resmiAc()
    {
        WWW linkone = new WWW(kisininResimLinki);
        // Yielding the WWW waits until the download finishes or fails.
        yield return linkone;
        kisininResmi.texture = linkone.texture;
        tesekkur.text = string.Empty;
        // With an empty link or a failed download, the downloaded texture is replaced by no photo
        // and a thank-you text.
        if (kisininResimLinki == string.Empty || linkone.error != null)
        {
            kisininResmi.texture = null;
            tesekkur.text = "Teşekkürler";
        }
        // Releases the request once its texture has been read.
        linkone.Dispose();
    }
}
