/*
 * Builds the game's scenes from code instead of loading them from files. Kaydet registers AnaSahne
 * under its own name and BolgeSahnesi under every region name, and Engine runs the matching
 * builder when that scene loads. AnaSahne sets up the menu GUI, the vehicle templates, the survey
 * questions and one group of level buttons per region. BolgeSahnesi sets up the cameras, the
 * buildings, the game center with its spawn and checkpoint groups, and the in-game HUD. Doldur
 * fills the scripts' empty object fields, and the tables Bolgeler, Bolumler and Arabalar feed both
 * builders.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds the game's two kinds of scene in code and registers them with the
/// engine stand-in. "AnaSahne" is the main menu; every region name loads one region scene.
/// </summary>
public static class Sahneler
{
    /// <summary>
    /// Each name is both a registered scene name and the oyunBolgesi of one button group in the
    /// menu.
    /// </summary>
    public static readonly string[] Bolgeler = { "Marmara", "Ege", "Karadeniz", "IcAnadolu", "Akdeniz", "DoguAnadolu", "GuneyDoguAnadolu" };
    /// <summary>
    /// Each name becomes a group under OyunGruplari, holding level groups named
    /// "{number}_{type}_OG".
    /// </summary>
    public static readonly string[] OyunTurleri = { "Arabayla", "Helikopterle", "TurAtma", "Vitesli", "Sureli", "BinaBulma", "Kaydirma" };

    /// <summary>Every region offers these levels.</summary>
    public static readonly Kod_OyunNoButonu[] Bolumler =
    {
        new Kod_OyunNoButonu { oyunNo = 1, oyunTuru = "Sureli", bolumFiyati = 500, SayacUstSayisi = 30, odul = 100 },
        new Kod_OyunNoButonu { oyunNo = 2, oyunTuru = "TurAtma", bolumFiyati = 1000, yapayZekaSayisi = 1, yapayZekaTumNolar = "2_", TURsayisi = 2, odul = 300, gununHangiVakti = 1, havaNasil = 1 },
        new Kod_OyunNoButonu { oyunNo = 3, oyunTuru = "Vitesli", bolumFiyati = 1500, yapayZekaSayisi = 2, yapayZekaTumNolar = "2_3_", nitroSayisi = 2, odul = 300 },
        new Kod_OyunNoButonu { oyunNo = 4, oyunTuru = "BinaBulma", bolumFiyati = 2000, hedefBinaNomuz = 2, SayacUstSayisi = 60, odul = 200 },
        new Kod_OyunNoButonu { oyunNo = 5, oyunTuru = "Kaydirma", bolumFiyati = 2500, SayacUstSayisi = 40, kaymaGerekSayi = 300, elFreniSayisi = 3, odul = 200 },
    };

    /// <summary>Cars: name, price. The menu offers the first two.</summary>
    static readonly (string isim, int fiyat)[] Arabalar = { ("Serce", 0), ("Kartal", 5000), ("Dogan", 8000) };

    public static void Kaydet()
    {
        Engine.RegisterScene("AnaSahne", AnaSahne);
        // All regions share one builder, so every region scene is built the same way.
        foreach (string bolge in Bolgeler) Engine.RegisterScene(bolge, BolgeSahnesi);
    }

    static GameObject Nesne(string isim, Transform ebeveyn = null, string etiket = null)
    {
        var go = new GameObject(isim);
        if (ebeveyn != null) go.transform.parent = ebeveyn;
        if (etiket != null) go.tag = etiket;
        return go;
    }

    /// <summary>
    /// Gives each empty GameObject, UILabel, UISprite or UISlider field of a script an object named
    /// after the field under ebeveyn, and each empty list a new list, as the scene would.
    /// </summary>
    static void Doldur(MonoBehaviour kod, Transform ebeveyn, params string[] atla)
    {
        // Only public fields are visited.
        foreach (var f in kod.GetType().GetFields())
        {
            // Fields that are already set or named in atla are left alone, so callers can set them
            // by hand afterwards or keep them null.
            if (f.GetValue(kod) != null || atla.Contains(f.Name)) continue;
            var tur = f.FieldType;
            // Only GameObject fields, the three widget types and List<> fields are filled. Fields
            // of any other type keep their values.
            if (tur == typeof(GameObject)) f.SetValue(kod, Nesne(f.Name, ebeveyn));
            else if (tur == typeof(UILabel) || tur == typeof(UISprite) || tur == typeof(UISlider)) f.SetValue(kod, Nesne(f.Name, ebeveyn).AddComponent(tur));
            else if (tur.IsGenericType && tur.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(kod, System.Activator.CreateInstance(tur));
        }
    }

    static GameObject Kamera()
    {
        // The MainCamera tag lets Camera.main find it.
        var kamera = Nesne("Main Camera", null, "MainCamera");
        kamera.AddComponent<Camera>();
        kamera.transform.position = new Vector3(0, 5, -10);
        return kamera;
    }

    static void SesMerkezi(bool anaMenudeMiyiz)
    {
        var ses = Nesne("SesMerkezi", null, "SesMerkezi");
        ses.AddComponent<AudioSource>().clip = new AudioClip { name = "oyun muzigi" };
        var kod = ses.AddComponent<Kod_SesMerkezi>();
        kod.anaMenudeMiyiz = anaMenudeMiyiz;
        // The clips carry names only.
        kod.sesListesi_Genel = new[] { "tiklama", "yanlis", "kazanma" }.Select(s => new AudioClip { name = s }).ToList();
        kod.sesListesi_arkaPlan = new List<AudioClip> { new AudioClip { name = "menu muzigi" } };
    }

    /// <summary>A car tagged "AI" as the vehicle asset builds one.</summary>
    static GameObject Araba(Transform ebeveyn, string isim, int fiyat)
    {
        // Every car starts tagged AI. Kod_CheckPoint and Kod_BinaPrefabi treat only a vehicle
        // tagged oyuncu as the player.
        var araba = Nesne(isim, ebeveyn, "AI");
        var vp = araba.AddComponent<VehicleParent>();
        vp.arabaIsmi = isim; vp.arabaFiyati = fiyat; vp.arabaPuani = 50; vp.arabaParasi = 20;
        // The assist, AI and input components start disabled.
        araba.AddComponent<VehicleAssist>().enabled = false;
        araba.AddComponent<FollowAI>().enabled = false;
        araba.AddComponent<BasicInput>().enabled = false;
        araba.AddComponent<StuntDetect>();
        araba.AddComponent<Collider>();
        var sanziman = Nesne("sanziman", araba.transform);
        sanziman.AddComponent<GearboxTransmission>();
        var motor = sanziman.AddComponent<GasMotor>();
        motor.maxBoost = 1; motor.boost = 1; motor.minPitch = 0.5f; motor.maxPitch = 2.5f;
        // Four wheels are made, and the first two are tagged teker_on.
        for (int i = 0; i < 4; i++) Nesne("teker_" + i, araba.transform, i < 2 ? "teker_on" : null).AddComponent<Wheel>();
        var kameraNoktalari = Nesne("araba kamera icin", araba.transform);
        // The three spots step up and forward: i = 0 gives (0, 2, -6) and i = 2 gives (0, 4, -2).
        for (int i = 0; i < 3; i++) Nesne("kamera noktasi " + i, kameraNoktalari.transform).transform.position = new Vector3(0, 2 + i, -6 + 2 * i);
        return araba;
    }

    static GameObject Helikopter(Transform ebeveyn)
    {
        var heli = Nesne("Helikopter", ebeveyn);
        var kod = heli.AddComponent<Kod_Helikopter>();
        kod.helikopterIsmi = "Atmaca"; kod.helikopterFiyati = 3000;
        heli.AddComponent<Collider>();
        var kameraNoktalari = Nesne("heli kamera icin", heli.transform);
        // The two spots lie behind the helicopter, at (0, 3, -8) and (0, 3, -12).
        for (int i = 0; i < 2; i++) Nesne("kamera noktasi " + i, kameraNoktalari.transform).transform.position = new Vector3(0, 3, -8 - 4 * i);
        return heli;
    }

    static void AnaSahne()
    {
        Kamera();
        SesMerkezi(true);
        var arayuz = Nesne("Arayuz", null, "Arayuz");
        var gui = arayuz.AddComponent<Kod_AnasahneGui>();
        // These fields stay empty after Doldur. aracSabitlemeNoktasi is built by hand below, and
        // the other three are left unset.
        Doldur(gui, arayuz.transform, "bulundugumuzPanel", "gidilecekPanel", "ekrandakiArac", "aracSabitlemeNoktasi");
        // The object Doldur named after the field is renamed here.
        gui.Panel_YarisTuruSecim.name = "Panel_Harita YarisTuru Secim";
        // Only the Panel_Giris_Login panel starts active, so the menu opens on login.
        foreach (var f in typeof(Kod_AnasahneGui).GetFields().Where(f => f.Name.StartsWith("Panel_")))
            ((GameObject)f.GetValue(gui)).SetActive(f.Name == "Panel_Giris_Login");
        gui.spt_buton_basGaza.gameObject.AddComponent<UIButton>();
        gui.spt_buton_basGaza.gameObject.AddComponent<Animator>();

        gui.aracSabitlemeNoktasi = Nesne("aracSabitlemeNoktasi", arayuz.transform);
        // The chain runs aracSabitlemeNoktasi, then platform, then zemin, and the Renderer sits on
        // zemin.
        Nesne("zemin", Nesne("platform", gui.aracSabitlemeNoktasi.transform).transform).AddComponent<Renderer>();
        gui.mat_sabitleme_araba = new Material { name = "platform araba" };
        gui.mat_sabitleme_heli = new Material { name = "platform heli" };
        var prefablar = Nesne("Prefablar");
        // The parent is inactive, so the vehicle templates under it stay out of play.
        prefablar.SetActive(false);
        // Take(2) keeps Serce and Kartal; Dogan appears only in the region scene's car list.
        gui.aracListesi_arabalar = Arabalar.Take(2).Select(a => Araba(prefablar.transform, a.isim, a.fiyat)).ToList();
        gui.aracListesi_helikopterler = new List<GameObject> { Helikopter(prefablar.transform) };
        gui.aracSecimArkalari = new[] { "arka_mavi", "arka_kirmizi" };

        // This makes five questions, Soru_1 to Soru_5, under the survey panel, and only the first
        // is shown.
        for (int i = 0; i < 5; i++) gui.anket_Giris_Sorulari.Add(Nesne("Soru_" + (i + 1), gui.Panel_Anket_Giris.transform));
        gui.anket_Giris_Sorulari.ForEach(s => s.SetActive(s == gui.anket_Giris_Sorulari[0]));
        // There is one answer slot for each of the five questions.
        gui.anket_soruSonuclari = new int[5];

        foreach (string bolge in Bolgeler)
        {
            // Each region gets one inactive group, added to yarisGruplanmisButonlar in Bolgeler
            // order.
            var grup = Nesne(bolge + " bolumleri", gui.Panel_YarisTuruSecim.transform);
            grup.SetActive(false);
            gui.yarisGruplanmisButonlar.Add(grup);
            foreach (var bolum in Bolumler)
            {
                var buton = Nesne("Bolum_" + bolum.oyunNo, grup.transform).AddComponent<Kod_OyunNoButonu>();
                // Every public field is copied from the template, so each button is its own
                // object. oyunBolgesi is then overwritten, and Doldur fills whatever fields are
                // still empty under the button.
                foreach (var f in typeof(Kod_OyunNoButonu).GetFields()) f.SetValue(buton, f.GetValue(bolum));
                buton.oyunBolgesi = bolge;
                Doldur(buton, buton.transform);
            }
        }
    }

    /// <summary>
    /// Levels of these types get a checkpoint track. Arabayla, Helikopterle and BinaBulma get spawn
    /// points only.
    /// </summary>
    static readonly HashSet<string> PistliTurler = new HashSet<string> { "TurAtma", "Vitesli", "Sureli", "Kaydirma" };

    static void BolgeSahnesi()
    {
        var kamera = Kamera();
        // Only CameraControl starts enabled; OrbitCamera, Kod_Kamera and the radar start disabled.
        kamera.AddComponent<CameraControl>();
        kamera.AddComponent<OrbitCamera>().enabled = false;
        kamera.AddComponent<Kod_Kamera>().enabled = false;
        var radar = kamera.AddComponent<Kod_RadarArrows>();
        radar.tagToFind = "HedefBina"; radar.arrow = new Texture { name = "ok" }; radar.enabled = false;
        var yagmur = Nesne("yagmur", kamera.transform);
        Nesne("saganak", yagmur.transform).SetActive(false);
        Nesne("hafif yagmur", yagmur.transform).SetActive(false);
        SesMerkezi(false);
        Nesne("BinaBilgi", null, "BinaBilgi").AddComponent<Kod_BinaBilgi>();
        for (int no = 1; no <= 3; no++)
        {
            // The buildings sit at x = 60·no − 120, which gives −60, 0 and 60 at z 200. They start
            // tagged pBina, while Kod_BinaPrefabi ends a level only on an object tagged HedefBina.
            var bina = Nesne("Bina_" + no, null, "pBina");
            bina.AddComponent<Kod_BinaPrefabi>().binanumarasi = no;
            bina.AddComponent<Collider>();
            bina.transform.position = new Vector3(60 * no - 120, 0, 200);
        }

        var prefablar = Nesne("Prefablar");
        prefablar.SetActive(false);
        var merkez = Nesne("OyunMerkezi", null, "OyunMerkezi").AddComponent<Kod_OyunMerkezi>();
        // hedefBina and hedefGostergesi stay null here.
        Doldur(merkez, merkez.transform, "hedefBina", "hedefGostergesi");
        // The region scene lists all three cars.
        merkez.tumArabalarListesi = Arabalar.Select(a => Araba(prefablar.transform, a.isim, a.fiyat).transform).ToList();
        merkez.tumHelikopterlerListesi.Add(Helikopter(prefablar.transform).transform);
        // These work only because Doldur filled yolCollideri and gunes with GameObjects.
        merkez.yolCollideri.AddComponent<Collider>();
        merkez.gunes.AddComponent<Light>();
        merkez.gokyuzu_gece = new Material { name = "gokyuzu gece" };
        merkez.gokyuzu_sabahaYakin = new Material { name = "gokyuzu sabaha yakin" };
        merkez.oyunGruplariMerkezi = Nesne("OyunGruplari").transform;
        foreach (string tur in OyunTurleri)
        {
            var turGrubu = Nesne(tur, merkez.oyunGruplariMerkezi);
            // Arabayla and Helikopterle have one fixed number each. Every other type takes its
            // level numbers from Bolumler, so Sureli gives 1 and its group is named "1_Sureli_OG".
            var numaralar = tur == "Arabayla" ? new[] { 501 } : tur == "Helikopterle" ? new[] { 601 } : Bolumler.Where(b => b.oyunTuru == tur).Select(b => b.oyunNo).ToArray();
            foreach (int no in numaralar)
            {
                var grup = Nesne(no + "_" + tur + "_OG", turGrubu.transform);
                grup.SetActive(false);
                // Four spawn points are made at x = 0, 8, 16 and 24.
                for (int i = 0; i < 4; i++) Nesne("dogma " + i, grup.transform, "dogmaNoktasi").transform.position = new Vector3(8 * i, 0, 0);
                if (!PistliTurler.Contains(tur)) continue;
                var pist = Nesne("KontrolNoktalari", grup.transform, "kontNokGrubu");
                // The three checkpoints sit at (0,0,50), (50,0,100) and (0,0,150), and their
                // numbers are left unset here.
                for (int i = 0; i < 3; i++) Nesne("kontrol " + i, pist.transform).AddComponent<Kod_CheckPoint>().transform.position = new Vector3(50 * (i % 2), 0, 50 * (i + 1));
            }
        }

        var arayuz = Nesne("Arayuz", null, "Arayuz");
        var hud = arayuz.AddComponent<Kod_Arayuz_Oyunici>();
        // arabamiz and secilmisKontrolTuru stay unset here.
        Doldur(hud, arayuz.transform, "arabamiz", "secilmisKontrolTuru");
        hud.puanCarpani = 10; hud.paraCarpani = 5; hud.kalanSureCarpani = 10;
        // One ranking label is made per car, lbl_siralama_1 to lbl_siralama_3.
        for (int i = 0; i < Arabalar.Length; i++) hud.lblListeSiralama.Add(Nesne("lbl_siralama_" + (i + 1), arayuz.transform).AddComponent<UILabel>());
        var acikPaneller = new[] { "panel_Durdur", "panel_YarisBaslatmaSayaci", "panel_hizGostergesi", "panel_Nitro", "panel_Respawn_Butonu", "panel_BinaBilgiGoruntule", "panel_Fren_Butonu" };
        // A panel_ field starts active only if its name is in acikPaneller.
        foreach (var f in typeof(Kod_Arayuz_Oyunici).GetFields().Where(f => f.Name.StartsWith("panel_")))
            ((GameObject)f.GetValue(hud)).SetActive(acikPaneller.Contains(f.Name));
        hud.joyStick.SetActive(false);
    }
}
