/*
 * Plays one scripted session of the game and prints each result. It registers the scene builders,
 * loads the main menu and drives it through guest login, choosing Marmara, buying and opening
 * level 1, and picking a vehicle to start a race. Then it steps the region scene until play
 * begins, gives the player's car a speed and steps until the game ends before returning to the
 * menu. Every step goes through Adim, which advances frames and prints the current panel or game
 * state plus every label whose text changed since it was last printed; gorulenYazilar is the
 * shared record of printed texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;

/// <summary>
/// Plays one session as a player would, printing after each step the current panel (or game
/// state) and the labels whose text changed.
/// </summary>
public static class Program
{
    /// <summary>
    /// Last printed text of each label. A label first seen with blank text is not stored, so it
    /// prints once it first gets text.
    /// </summary>
    static readonly Dictionary<UILabel, string> gorulenYazilar = new Dictionary<UILabel, string>();

    public static void Main()
    {
        // Oyunun adresleri bu makinedeki anket sunucusu yerine gecen programa gider.
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("http_proxy")))
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:8089");
        // This must run before LoadScene, because scene names are only known to Engine once their
        // builders are registered.
        Sahneler.Kaydet();

        Engine.LoadScene("AnaSahne");
        Adim("soguk baslangic", 20);
        var gui = Bul<Kod_AnasahneGui>("Arayuz");
        gui.Buton_Login_Misafir();
        Adim("Buton_Login_Misafir");
        gui.Marmara_Secildi();
        Adim("Marmara_Secildi");
        // Buttons exist per region because Sahneler.AnaSahne copies every Bolumler entry into each
        // region group. First throws if no Marmara button numbered 1 exists.
        var bolum1 = UnityEngine.Object.FindObjectsOfType<Kod_OyunNoButonu>().First(b => b.oyunBolgesi == "Marmara" && b.oyunNo == 1);
        // The same button is pressed twice. The step names call the first press buying and the
        // second opening.
        bolum1.Buton_OyunNo();
        Adim("bolum 1 butonu (satin alma)");
        bolum1.Buton_OyunNo();
        Adim("bolum 1 butonu (acma)");
        gui.ilerdekiArac();
        Adim("ilerdekiArac");
        gui.Buton_AracKilit();
        Adim("Buton_AracKilit");
        gui.AraciSectimYarisiBaslat();
        Adim("AraciSectimYarisiBaslat");

        var merkez = Bul<Kod_OyunMerkezi>("OyunMerkezi");
        var hud = Bul<Kod_Arayuz_Oyunici>("Arayuz");
        // Each pass is 10 frames of 0.1 s, which is one second of game time. The loop only ends
        // once the state reaches Oynaniyor.
        for (int saniye = 1; merkez.oyunDurumu != Kod_OyunMerkezi.OyunDurumu.Oynaniyor; saniye++)
            Adim("geri sayim " + saniye + ". saniye", 10);
        // Nothing here moves the car, so its speed is set by hand.
        hud.arabamiz.GetComponent<VehicleParent>().velMag = 20f;
        Adim("velMag 20 (fizigin yapacagi gibi)");
        // Each pass is 100 frames, which is 10 s, so saniye grows by 10 to label the time of each
        // pass.
        for (int saniye = 1; merkez.oyunDurumu != Kod_OyunMerkezi.OyunDurumu.OyunBitti; saniye += 10)
            Adim("oyun " + saniye + ". saniyeden 10 s", 100);
        Adim("oyun bitti");
        hud.Buton_AnaSahneyeGit();
        Adim("Buton_AnaSahneyeGit");
    }

    static T Bul<T>(string etiket) => GameObject.FindGameObjectWithTag(etiket).GetComponent<T>();

    /// <summary>Steps the frames (0.1 s each) and prints what changed.</summary>
    static void Adim(string adim, int kare = 1)
    {
        for (int i = 0; i < kare; i++) { Engine.Step(0.1f); Thread.Sleep(5); }
        var gui = GameObject.FindGameObjectWithTag("Arayuz");
        // The object tagged Arayuz carries Kod_AnasahneGui in the menu scene and
        // Kod_Arayuz_Oyunici in a region scene. The first case prints the panel name; the second
        // prints the scene, the game state and the countdown sprite.
        string durum = gui.GetComponent<Kod_AnasahneGui>() is Kod_AnasahneGui menu
            ? "panel " + menu.bulundugumuzPanel.name
            : $"sahne {Application.loadedLevelName}, {gui.GetComponent<Kod_Arayuz_Oyunici>().kod_OyunMerkezi.oyunDurumu}, sayac {gui.GetComponent<Kod_Arayuz_Oyunici>().spt_yarisBaslaArka.spriteName}";
        Console.WriteLine($"== {adim}: {durum}");
        foreach (var yazi in UnityEngine.Object.FindObjectsOfType<UILabel>())
        {
            // A label already seen is skipped when its text is unchanged. One not yet seen is
            // skipped while its text is blank.
            if (gorulenYazilar.TryGetValue(yazi, out string eski) ? eski == yazi.text : yazi.text.Trim() == "") continue;
            gorulenYazilar[yazi] = yazi.text;
            // Newlines are flattened so each label stays on one output line.
            Console.WriteLine($"   {yazi.name}: {yazi.text.Replace("\n", " ")}");
        }
    }
}
