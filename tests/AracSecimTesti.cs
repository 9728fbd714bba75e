/*
 * Drives the vehicle-selection menu through Kod_AnasahneGui and checks the results in PlayerPrefs,
 * on the panel labels and, once a race starts, on Kod_OyunMerkezi and the in-game HUD. The tests
 * cover the game number each free-drive type sets, browsing the vehicle list with wraparound and a
 * remembered index per vehicle type, buying a locked vehicle, and buying feature levels whose
 * price doubles. Each test gets its screen from the SahneTesti helpers Menu and AracSecimine.
 * PlayerPrefs values set before a call decide what that call is allowed to do.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AracSecimTesti : SahneTesti
{
    // J11
    [Fact]
    public void SerbestSurusVeUcusOyunNumaralari()
    {
        var gui = Menu();
        // Choosing helicopter free drive sets game number 601, shows Atmaca and hides the
        // feature-upgrade panel.
        gui.Serbest_Tipi_Secildi();
        gui.Helikopterle_Turu_Secildi();
        Assert.Equal(601, PlayerPrefs.GetInt("SecilenOyunNo"));
        Assert.Equal("Atmaca", gui.lbl_aracAdi_aracSecim.text);
        Assert.False(gui.aracSecim_OzellikAna.activeSelf);
        gui.PaneldenGeriGel();

        // Choosing the car type sets game number 501 with zero AI cars and lands on the vehicle
        // selection panel.
        gui.Arabayla_Turu_Secildi();
        Assert.Equal(501, PlayerPrefs.GetInt("SecilenOyunNo"));
        Assert.Equal("Arabayla", PlayerPrefs.GetString("SecilenOyunTuru"));
        Assert.Equal(0, PlayerPrefs.GetInt("Secilen_yapayZekaSayisi"));
        Assert.Equal("Panel_OynanacakAracSecim", gui.bulundugumuzPanel.name);
        gui.AraciSectimYarisiBaslat();
        // Two Kare steps let the race scene load before Kod_OyunMerkezi is looked up.
        Kare(2);
        var merkez = Bul<Kod_OyunMerkezi>("OyunMerkezi");
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Oynaniyor, merkez.oyunDurumu);
        // Only the 501 group under Arabayla is active, and the road collider stays off in free
        // drive.
        Assert.True(merkez.oyunGruplariMerkezi.FindChild("Arabayla").FindChild("501_Arabayla_OG").gameObject.activeSelf);
        Assert.False(merkez.yolCollideri.activeSelf);
        var hud = Bul<Kod_Arayuz_Oyunici>("Arayuz");
        // A velMag of 10 is shown as "22", so the speed label holds a scaled whole number rather
        // than the raw value.
        hud.kod_Araba_GercekveYapay.velMag = 10;
        Kare();
        Assert.Equal("22", hud.lbl_hiz.text);
    }

    // J12 ve AraciEkranaGetir: basa sarma, arac turune gore hatirlanan sira
    [Fact]
    public void AraclarArasindaDolasilirSiraHatirlanir()
    {
        // Index 1 is Serce, which is already owned, so it shows no lock button and has a blue
        // background.
        var gui = AracSecimine(1);
        Assert.Equal("Serce", gui.lbl_aracAdi_aracSecim.text);
        Assert.True(gui.arabaylaYarisilabilirMi);
        Assert.False(gui.spt_buton_aracKilit.gameObject.activeSelf);
        Assert.Equal("arka_mavi", gui.aracSecimArkasi.spriteName);

        // Kartal is locked at a price of 5000. Its gas button gets the passive hover sprite, the
        // button's Animator is stopped and the background turns red.
        gui.ilerdekiArac();
        Assert.Equal("Kartal", gui.lbl_aracAdi_aracSecim.text);
        Assert.Equal("5000", gui.lbl_aracFiyati_aracSecim.text);
        Assert.False(gui.arabaylaYarisilabilirMi);
        Assert.True(gui.spt_buton_aracKilit.gameObject.activeSelf);
        Assert.Equal("basgaza_pasif 1", gui.spt_buton_basGaza.GetComponent<UIButton>().hoverSprite);
        Assert.False(gui.spt_buton_basGaza.GetComponent<Animator>().enabled);
        Assert.Equal("arka_kirmizi", gui.aracSecimArkasi.spriteName);

        // Stepping forward from Kartal wraps to index 0, and stepping back from 0 wraps to 1. The
        // list therefore holds two vehicles, matching the two children under aracSabitlemeNoktasi.
        gui.ilerdekiArac();
        Assert.Equal(0, gui.ekrandakiAracinIndeksi);
        gui.geridekiArac();
        Assert.Equal(1, gui.ekrandakiAracinIndeksi);
        Assert.Equal(2, gui.aracSabitlemeNoktasi.transform.childCount);

        // Buton_HaritaBolumTamam leaves the shown vehicle unchanged.
        gui.Buton_HaritaBolumTamam();
        Assert.Equal("Kartal", gui.lbl_aracAdi_aracSecim.text);
        // Rebuilding the screen for helicopters stores each type's own last index: 0 for
        // helicopter and 1 for car.
        gui.helikopterleMiYarisilacak = true;
        gui.AracSecimEkraniniDuzenle();
        Assert.Equal(0, PlayerPrefs.GetInt("EnSonSecilenIndeks_Helikopter"));
        Assert.Equal(1, PlayerPrefs.GetInt("EnSonSecilenIndeks_Araba"));

        // An out-of-range remembered index of 7 falls back to Serce, the first vehicle, instead of
        // failing.
        PlayerPrefs.SetInt("EnSonSecilenIndeks_Araba", 7);
        gui.helikopterleMiYarisilacak = false;
        gui.AracSecimEkraniniDuzenle();
        Assert.Equal("Serce", gui.lbl_aracAdi_aracSecim.text);
    }

    // J13
    [Fact]
    public void AracSatinAlmaParaYetmezseOlmaz()
    {
        var gui = AracSecimine(1);
        gui.ilerdekiArac();
        // With 4999 against a price of 5000 the purchase does nothing: the money, the ownership
        // key and the race permission all stay unchanged.
        PlayerPrefs.SetInt("Miktar_Para", 4999);
        gui.Buton_AracKilit();
        Assert.Equal(4999, PlayerPrefs.GetInt("Miktar_Para"));
        Assert.False(PlayerPrefs.HasKey("AlindiMi_Kartal"));
        Assert.False(gui.arabaylaYarisilabilirMi);

        // Exactly 5000 is enough for this purchase. It leaves 0 money, sets AlindiMi_Kartal to 1
        // and hides the lock.
        PlayerPrefs.SetInt("Miktar_Para", 5000);
        gui.Buton_AracKilit();
        Assert.Equal(0, PlayerPrefs.GetInt("Miktar_Para"));
        Assert.Equal(1, PlayerPrefs.GetInt("AlindiMi_Kartal"));
        Assert.True(gui.arabaylaYarisilabilirMi);
        Assert.False(gui.spt_buton_aracKilit.gameObject.activeSelf);
        // After leaving and coming back, an owned vehicle's price label shows a single space.
        gui.ilerdekiArac();
        gui.geridekiArac();
        Assert.Equal(" ", gui.lbl_aracFiyati_aracSecim.text);
        // Reloading the menu keeps the spent money, so the purchase lives in PlayerPrefs and not
        // only in memory.
        Menu();
        Assert.Equal(0, PlayerPrefs.GetInt("Miktar_Para"));
    }

    // J14: fiyat her seviyede ikiye katlanir, para fiyattan buyuk olmali, en fazla 6. seviye
    [Fact]
    public void OzellikArtirmaFiyatiKatlanirParaKesinBuyukOlmaliAltidaDurur()
    {
        // Sound must be on for the error and click one-shots to be recorded.
        PlayerPrefs.SetInt("SesAyari", 1);
        var gui = AracSecimine(1);
        var sesler = Bul<AudioSource>("SesMerkezi").oneShots;
        // A balance of 500 is not enough for a first speed level that costs 500, so the money must
        // be strictly greater than the price. The refusal plays "yanlis".
        PlayerPrefs.SetInt("Miktar_Para", 500);
        gui.Buton_OzellikArtir_Hiz();
        Assert.False(PlayerPrefs.HasKey("ozellik_hiz_Serce"));
        Assert.Equal("yanlis", sesler.Last().name);

        PlayerPrefs.SetInt("Miktar_Para", 100000);
        // The label after each purchase shows the next price. The five buys cost
        // 500+1000+2000+4000+8000 = 15500 and raise the stored level to 6. Select is lazy, so the
        // purchases only run when ToArray enumerates it.
        var fiyatlar = Enumerable.Range(0, 5).Select(_ => { gui.Buton_OzellikArtir_Hiz(); return gui.lbl_ozArttir_hiz.text; });
        Assert.Equal(new[] { "1000", "2000", "4000", "8000", "16000" }, fiyatlar.ToArray());
        Assert.Equal("tiklama", sesler.Last().name);
        Assert.Equal("6", PlayerPrefs.GetString("ozellik_hiz_Serce"));
        Assert.Equal(100000 - 15500, PlayerPrefs.GetInt("Miktar_Para"));
        // At level 6 a further buy is refused with "yanlis", even though money is left.
        gui.Buton_OzellikArtir_Hiz();
        Assert.Equal("6", PlayerPrefs.GetString("ozellik_hiz_Serce"));
        Assert.Equal("yanlis", sesler.Last().name);

        // Power and turning keep separate levels per vehicle. One buy each takes them to 2, and
        // the turning label then shows the next price, 1000.
        gui.Buton_OzellikArtir_Guc();
        gui.Buton_OzellikArtir_Donus();
        Assert.Equal("2", PlayerPrefs.GetString("ozellik_guc_Serce"));
        Assert.Equal("2", PlayerPrefs.GetString("ozellik_donus_Serce"));
        Assert.Equal("1000", gui.lbl_ozArttir_donus.text);
    }
}
