/*
 * Shows each registered Text in one of two languages. It picks the eng or turk string of every
 * dilAyar entry by OrtakKullanilanlar.control.dilSecimi, and for a nonzero deger code it appends a
 * live counter read from that shared object. Start refreshes the texts and, only in the "1Menu"
 * scene, sets the two toggles to match the stored choice. dilDegis writes a new choice and
 * refreshes. Other scripts call dilTrans after changing counters so the appended numbers stay
 * current.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DilManager : MonoBehaviour {

    /// <summary>
    /// Only Start reads these, and only when the active scene is "1Menu", so other scenes can leave
    /// them unassigned.
    /// </summary>
    public Toggle eng,turk;
    /// <summary>
    /// Filled in the inspector; dilTrans rewrites the Text of every entry on each call.
    /// </summary>
    public List<dilAyar> diller = new List<dilAyar>();

    
    void Start () {
        // Texts are written before the toggles change, so the labels already match the stored
        // choice.
        dilTrans();
        if (SceneManager.GetActiveScene().name == "1Menu")
        {
            // A value of 0 turns on eng; any other value turns on turk.
            if (OrtakKullanilanlar.control.dilSecimi ==0)
            {
                eng.isOn = true;
                turk.isOn = false;
            }
            else
            {
                eng.isOn = false;
                turk.isOn = true;
            }
        }
        
              
    }
	/// <summary>
	/// Stores i as the shared choice and redraws all texts. Nothing is written to PlayerPrefs here,
	/// so the choice persists only when Kaydet runs later.
	/// </summary>
	public void dilDegis(int i)
    {
        OrtakKullanilanlar.control.dilSecimi = i;
        dilTrans();
    }

    /// <summary>
    /// For each entry, dilSecimi 0 picks eng and any other value picks turk. Then deger decides the
    /// suffix: 0 adds nothing, 1 adds star, and 2 to 10 each add one counter or difficulty value. A
    /// deger outside 0 to 10 leaves that Text untouched. Example: eng "Stars: ", deger 1 and star
    /// 50 give "Stars: 50".
    /// </summary>
    public void dilTrans()
    {
        for (int i = 0; i < diller.Count; i++)
        {
            if (OrtakKullanilanlar.control.dilSecimi == 0)
            {
                switch (diller[i].deger)
                {
                    case 0: diller[i].textYeri.text = diller[i].eng;
                        break;
                    case 1: diller[i].textYeri.text = diller[i].eng+OrtakKullanilanlar.control.star.ToString();
                        break;
                    case 2: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.yanlisYapmaHakki.ToString();
                        break;
                    case 3: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.sureArttirmaHakki.ToString();
                        break;
                    case 4: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.sekilSayisiAzaltmaHakki.ToString();
                        break;
                    case 5: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.sekilCesidiAzaltmaHakki.ToString();
                        break;
                    case 6: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.bolumuTekrarEtmeHakki.ToString();
                        break;
                    case 7: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.bolumdeBeklemeHakki.ToString();
                        break;
                    case 8: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.sekilSayisi.ToString();
                        break;
                    case 9: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.sekilCesidi.ToString();
                        break;
                    // sekilBeklemeSuresi is a float, so ToString follows the current culture; 2.5
                    // can print as "2,5".
                    case 10: diller[i].textYeri.text = diller[i].eng + OrtakKullanilanlar.control.sekilBeklemeSuresi.ToString();
                        break;

                }
                
            }
            else
            {
                // Same deger mapping as the branch above, built on turk instead of eng.
                switch (diller[i].deger)
                {
                    case 0: diller[i].textYeri.text = diller[i].turk;
                        break;
                    case 1: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.star.ToString();
                        break;
                    case 2: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.yanlisYapmaHakki.ToString();
                        break;
                    case 3: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.sureArttirmaHakki.ToString();
                        break;
                    case 4: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.sekilSayisiAzaltmaHakki.ToString();
                        break;
                    case 5: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.sekilCesidiAzaltmaHakki.ToString();
                        break;
                    case 6: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.bolumuTekrarEtmeHakki.ToString();
                        break;
                    case 7: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.bolumdeBeklemeHakki.ToString();
                        break;
                    case 8: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.sekilSayisi.ToString();
                        break;
                    case 9: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.sekilCesidi.ToString();
                        break;
                    case 10: diller[i].textYeri.text = diller[i].turk + OrtakKullanilanlar.control.sekilBeklemeSuresi.ToString();
                        break;

                }
            }
        }
    }

    /// <summary>
    /// Hands the string straight to Application.OpenURL, for binding to a UI button.
    /// </summary>
    public void openLink(string link)
    {
        Application.OpenURL(link);
    }
}
