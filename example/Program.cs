// The host's part: launches the game on the engine stand-in, then reads what the player does, a
// line at a time, and prints the screen after each frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Sahneler.Baslat(args.Length > 0 ? args[0] : "");
        Ekran();
        string satir;
        while (Player.running && (satir = Console.ReadLine()) != null)
        {
            try
            {
                Yap(satir.Trim().Split(' ', 3));
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
            // A second frame lets a scene that the first one loaded run its Start.
            Player.Frame();
            Player.Frame();
            if (Player.running)
            {
                Ekran();
            }
        }
        if (Player.running)
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// One thing the player does: a click is "Type method [argument]", as a button's call makes it.
    /// </summary>
    static void Yap(string[] p)
    {
        switch (p[0])
        {
            case "": return;
            case "type": Bul(p[1]).GetComponent<InputField>().text = p.Length > 2 ? p[2] : ""; return;
            case "wait": Player.Run(float.Parse(p[1], CultureInfo.InvariantCulture)); return;
            case "focus": Player.Focus(bool.Parse(p[1])); return;
            case "pause": Player.Pause(bool.Parse(p[1])); return;
            case "ad": Advertisement.nextResult = Enum.Parse<ShowResult>(p[1]); return;
            case "nofill": GoogleMobileAds.Api.InterstitialAd.noFill = int.Parse(p[1]); return;
            case "quit": Application.Quit(); return;
        }
        Type tip = typeof(OrtakKullanilanlar).Assembly.GetType(p[0]) ?? throw new ArgumentException("no type " + p[0]);
        MethodInfo metot = tip.GetMethod(p[1]) ?? throw new ArgumentException("no method " + p[1]);
        object[] degerler = metot.GetParameters().Select(a => Cevir(p[2], a.ParameterType)).ToArray();
        metot.Invoke(UnityEngine.Object.FindObjectOfType(tip), BindingFlags.DoNotWrapExceptions, null, degerler, null);
    }

    static object Cevir(string deger, Type tip)
    {
        if (tip == typeof(GameObject))
        {
            return Bul(deger);
        }
        if (typeof(Component).IsAssignableFrom(tip))
        {
            return Bul(deger).GetComponent(tip);
        }
        return Convert.ChangeType(deger, tip, CultureInfo.InvariantCulture);
    }

    static GameObject Bul(string isim)
    {
        return Player.Objects.FirstOrDefault(o => o.name == isim) ?? throw new ArgumentException("no object " + isim);
    }

    /// <summary>
    /// The active scene, then each value shown on it and the GUI labels drawn.
    /// </summary>
    static void Ekran()
    {
        Console.WriteLine("== " + SceneManager.GetActiveScene().name);
        foreach (GameObject o in Player.Objects.Where(o => o.activeInHierarchy))
        {
            string deger = o.GetComponent<Text>()?.text ?? o.GetComponent<InputField>()?.text ?? o.GetComponent<Toggle>()?.isOn.ToString()
                ?? o.GetComponent<Slider>()?.value.ToString(CultureInfo.InvariantCulture) ?? o.GetComponent<Image>()?.sprite?.name;
            if (deger != null)
            {
                Console.WriteLine(o.name + ": " + deger);
            }
        }
        GUI.labels.ForEach(l => Console.WriteLine("GUI: " + l));
    }
}
