using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Launches the game with the start program's scenes and reads what it shows.
/// </summary>
static class Oyun
{
    /// <summary>
    /// A launch after a fresh install, or after a launch that saved these values.
    /// </summary>
    public static OrtakKullanilanlar Baslat(string resimLinki = "", params (string anahtar, int deger)[] kayitlar)
    {
        Player.Reset();
        PlayerPrefs.DeleteAll();
        foreach (var kayit in kayitlar)
        {
            PlayerPrefs.SetInt(kayit.anahtar, kayit.deger);
        }
        Sahneler.Baslat(resimLinki);
        return OrtakKullanilanlar.control;
    }

    /// <summary>
    /// Loads a scene as a click would, and runs until its Start has run.
    /// </summary>
    public static void Yukle(string sahne)
    {
        SceneManager.LoadScene(sahne);
        Player.Run(0.04f);
    }

    public static T Bul<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    public static GameObject Nesne(string isim)
    {
        return Player.Objects.First(o => o.name == isim);
    }

    public static string Yazi(string isim)
    {
        return Nesne(isim).GetComponent<Text>().text;
    }

    /// <summary>
    /// The warning's body text, once it is shown.
    /// </summary>
    public static string Uyari()
    {
        return Nesne("Mesaj").activeSelf ? Yazi("MesajAciklama") : null;
    }

    /// <summary>
    /// What the action writes to standard output: the stand-ins' logs.
    /// </summary>
    public static string Cikti(Action action)
    {
        TextWriter eski = Console.Out;
        StringWriter cikti = new StringWriter();
        Console.SetOut(cikti);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(eski);
        }
        return cikti.ToString();
    }
}
