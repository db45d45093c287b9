/*
 * Serializable inspector entry pairing a Text with its turk and eng strings and a deger code.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class dilAyar{

    public Text textYeri;
    public string turk;
    public string eng;
    public int deger;


}
