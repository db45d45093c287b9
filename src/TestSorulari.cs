using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Test scene: asks how many pictures of each kind in play appeared in the round, then goes back
/// to the play scene, whose help box opens after a wrong answer.
/// </summary>
public class TestSorulari : MonoBehaviour
{
    /// <summary>
    /// Box i asks for the count of kind i, in the order of resimSpawner.resimler.
    /// </summary>
    public InputField[] cevaplar;

    void Start()
    {
        OrtakKullanilanlar.control.testci = this;
        // Only the boxes of the kinds in play are shown.
        for (int i = 0; i < cevaplar.Length; i++)
        {
            cevaplar[i].gameObject.SetActive(i < OrtakKullanilanlar.control.sekilCesidi);
        }
    }

    /// <summary>
    /// The answer is right when each shown box holds exactly its count. An empty box is wrong.
    /// </summary>
    public void kontrolEt()
    {
        bool yanlis = false;
        for (int i = 0; i < OrtakKullanilanlar.control.sekilCesidi; i++)
        {
            int sayi;
            if (!int.TryParse(cevaplar[i].text, out sayi) || sayi != OrtakKullanilanlar.control.resimSayilari[i])
            {
                yanlis = true;
            }
        }
        OrtakKullanilanlar.control.yanlisCevap = yanlis;
        OrtakKullanilanlar.control.Kaydet();
        SceneManager.LoadScene("3Oyun");
    }
}
