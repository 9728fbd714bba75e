using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts clean on the example's scenes; the host steps frames of 0.1 s.</summary>
public abstract class SahneTesti
{
    protected SahneTesti()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Localization.language = "Türkçe";
        // Kapali bir yerel port: anket sunucusu yok.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
        Sahneler.Kaydet();
    }

    protected static void Kare(int sayi = 1)
    {
        for (int i = 0; i < sayi; i++) Engine.Step(0.1f);
    }

    /// <summary>What the physics would deliver when the vehicle touches the object's trigger.</summary>
    protected static void Degdir(Component nesne, GameObject arac, string mesaj = "OnTriggerEnter") =>
        nesne.gameObject.SendMessage(mesaj, arac.GetComponent<Collider>());

    protected static T Bul<T>(string etiket) => GameObject.FindGameObjectWithTag(etiket).GetComponent<T>();

    protected static Kod_AnasahneGui Menu()
    {
        Engine.LoadScene("AnaSahne");
        Kare();
        return Bul<Kod_AnasahneGui>("Arayuz");
    }

    protected static Kod_OyunNoButonu Buton(string bolge, int no) =>
        UnityEngine.Object.FindObjectsOfType<Kod_OyunNoButonu>().First(b => b.oyunBolgesi == bolge && b.oyunNo == no);

    /// <summary>Menu to vehicle selection for a Marmara level: guest login, region, buy, open.</summary>
    protected static Kod_AnasahneGui AracSecimine(int bolumNo)
    {
        var gui = Menu();
        gui.Buton_Login_Misafir();
        gui.Marmara_Secildi();
        Kare();
        Buton("Marmara", bolumNo).Buton_OyunNo();
        Buton("Marmara", bolumNo).Buton_OyunNo();
        return gui;
    }

    /// <summary>Free drive (game 501) with the free car.</summary>
    protected static Kod_Arayuz_Oyunici SerbestSurus()
    {
        var gui = Menu();
        gui.Serbest_Tipi_Secildi();
        gui.Arabayla_Turu_Secildi();
        gui.AraciSectimYarisiBaslat();
        Kare(2);
        return Bul<Kod_Arayuz_Oyunici>("Arayuz");
    }

    /// <summary>Starts a Marmara level with the free car and plays through the countdown.</summary>
    protected static Kod_Arayuz_Oyunici Oyna(int bolumNo)
    {
        AracSecimine(bolumNo).AraciSectimYarisiBaslat();
        Kare(61);
        return Bul<Kod_Arayuz_Oyunici>("Arayuz");
    }
}
