/*
 * Plays race and free-drive levels and checks what the in-game scene sets up and how it reacts.
 * The areas covered are level groups, AI cars, checkpoints, control and acceleration modes, night
 * and rain, gauges, drift scoring, ranking and end-of-game rewards, the timer, pausing, respawn
 * and restart, the radar arrow, gears and nitro, camera points, the helicopter and timed
 * destruction. Most tests get a running level from Oyna with a level number and set inputs or
 * component fields directly. They then run Kare steps so the per-frame code picks the values up
 * before asserting. Results are read from the HUD labels of Kod_Arayuz_Oyunici, from
 * Kod_OyunMerkezi and from PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OyunTesti : SahneTesti
{
    /// <summary>
    /// The car is looked up by tag on each use, so after a restart this returns the newly loaded
    /// player car.
    /// </summary>
    static GameObject Oyuncu => GameObject.FindGameObjectWithTag("oyuncu");

    // J16 ve YapayArabalariDuzenleOlustur: "2_3_" listesindeki arabalar
    [Fact]
    public void SahneBolumGrubunuAracLariKontrolNoktalariniVeAyarlariKurar()
    {
        // The control type is set before Oyna so the level is built with keyboard control.
        PlayerPrefs.SetString("KontrolTuruAyari", "Klavye");
        var hud = Oyna(3);
        var merkez = hud.kod_OyunMerkezi;
        // GetComponentsInChildren skips inactive objects, so this checks that 3_Vitesli_OG is the
        // only active group.
        var gruplar = merkez.oyunGruplariMerkezi.GetComponentsInChildren<Transform>().Where(t => t.name.EndsWith("_OG"));
        Assert.Equal(new[] { "3_Vitesli_OG" }, gruplar.Select(g => g.name));
        // Level 3 produces the AI cars Dogan and Kartal, and each has FollowAI enabled.
        Assert.Equal(new[] { "Dogan", "Kartal" }, GameObject.FindGameObjectsWithTag("AI").Select(a => a.GetComponent<VehicleParent>().arabaIsmi).OrderBy(i => i));
        Assert.True(GameObject.FindGameObjectsWithTag("AI").All(a => a.GetComponent<FollowAI>().enabled));
        // Checkpoints are listed in order 1, 2, 3, so a checkpoint's list index matches its order.
        Assert.Equal(new[] { 1, 2, 3 }, merkez.KontrolNoktalari.Select(k => k.GetComponent<Kod_CheckPoint>().checkPointNumarasi));
        Assert.True(merkez.yolCollideri.activeSelf);
        Assert.True(merkez.siralamaYapilsinMi);

        var arac = hud.kod_Araba_GercekveYapay;
        Assert.Equal("Oyuncu", arac.arabaIsmi);
        // The gear level uses a manual transmission and a brake that does not reverse. Keyboard
        // control hides the on-screen gas and brake panels.
        Assert.False(Oyuncu.GetComponentInChildren<Transmission>().automatic || arac.brakeIsReverse);
        Assert.True(Oyuncu.GetComponent<VehicleAssist>().enabled && Oyuncu.GetComponent<BasicInput>().enabled);
        Assert.False(hud.panel_Gaz_Butonu.activeSelf || hud.panel_Fren_Butonu.activeSelf);
        Assert.True(hud.panel_siraGostergesi.activeSelf && hud.panel_VitesGostergeleri.activeSelf);
        Assert.False(hud.panel_BinaBilgiGoruntule.activeSelf);
    }

    // J16: yarista gunun vakti ve hava
    [Fact]
    public void YaristaGeceVeYagmurUygulanir()
    {
        PlayerPrefs.SetString("KontrolTuruAyari", "Butonlar");
        var hud = Oyna(2);
        // This race level runs at night: the sun dims to 0.3, the night skybox is used and the
        // rain object under the camera is switched on.
        Assert.Equal(0.3f, hud.kod_OyunMerkezi.gunes.GetComponent<Light>().intensity);
        Assert.Same(hud.kod_OyunMerkezi.gokyuzu_gece, RenderSettings.skybox);
        Assert.True(Camera.main.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
        // Butonlar makes the button panel the chosen control panel and shows it.
        Assert.Same(hud.panel_ArabaKontrol_Butonlar, hud.secilmisKontrolTuru);
        Assert.True(hud.panel_ArabaKontrol_Butonlar.activeSelf);
    }

    // J18
    [Fact]
    public void GostergelerHizNitroEgimVeOtomatikGaz()
    {
        PlayerPrefs.SetString("KontrolTuruAyari", "Accelerometer");
        PlayerPrefs.SetString("HizlanmaTuruAyari", "Otomatik");
        var hud = Oyna(1);
        var arac = hud.kod_Araba_GercekveYapay;
        // Fields are set directly so the HUD reads known values: velMag 10, boost 0.25 and a tilt
        // of 0.4.
        arac.velMag = 10;
        Oyuncu.GetComponentInChildren<GasMotor>().boost = 0.25f;
        Input.acceleration = new Vector3(0.4f, 0, 0);
        // The automatic throttle builds up over Kare steps. Starting from 0, it reaches 0.5 after
        // five steps, drops to 0 while braking, and reaches 1 after six more.
        hud.otoHizlanmaDegeri = 0;
        Kare(5);
        Assert.Equal("22", hud.lbl_hiz.text);
        Assert.Equal(0.25f, hud.nitroSlider.value);
        Assert.Equal(0.4f, arac.steerInput, 3);
        Assert.Equal(0.5f, arac.accelInput, 3);
        hud.freneBasiliyorMu = true;
        Kare();
        Assert.Equal(0f, arac.accelInput);
        hud.freneBasiliyorMu = false;
        Kare(6);
        Assert.Equal(1f, arac.accelInput);
        // Input.acceleration is static, so it is reset here to keep the tilt from leaking into
        // other tests.
        Input.acceleration = Vector3.zero;
    }

    // J18, J21: kaydirma puani, tekerlerin tutunmasi; hedef tutmadan bitis kaybettirir
    [Fact]
    public void KaydirmaPuaniHedefeUlasincaTamamVeBitisKazandirir()
    {
        var hud = Oyna(5);
        // Finishing a drift level before reaching the drift target is a loss and stores no pass.
        foreach (var nokta in hud.kod_OyunMerkezi.KontrolNoktalari) Degdir(nokta, hud.arabamiz);
        Assert.False(hud.kod_OyunMerkezi.oyunuKazandikMi);
        Kare();
        Assert.Equal("Kaybettin!", hud.lbl_SonucYazi.text);
        Assert.False(PlayerPrefs.HasKey("Marmara_5_gecildiMi"));

        hud.Buton_YenidenOyna();
        // Restart reloads the scene, so the HUD is looked up again after 61 Kare steps.
        Kare(61);
        hud = Bul<Kod_Arayuz_Oyunici>("Arayuz");
        var tekerler = Oyuncu.GetComponentsInChildren<Wheel>();
        // Drift levels set the sideways friction of the first two wheels to 4 and of the other two
        // to 2.
        Assert.Equal(new[] { 4f, 4f, 2f, 2f }, tekerler.Select(t => t.sidewaysFriction));
        var kayma = Oyuncu.GetComponent<StuntDetect>();
        // A score of 150 against a target of 300 shows "150 / 300" and fills the slider to 0.5.
        // driftScore is shown separately as the live "+ 2.5".
        kayma.score = 150; kayma.driftScore = 2.5f;
        Kare();
        Assert.Equal("150 / 300", hud.lbl_kaydirmaPuani.text);
        Assert.Equal("+ 2.5", hud.lbl_kaydirmaAnlikPuani.text);
        Assert.Equal(0.5f, hud.kaydirmaDolumSlider.value);
        // At 300 the label turns to "Tamam" and kaymaYeterliMi is set, after which finishing the
        // level wins.
        kayma.score = 300; kayma.driftScore = 0.01f;
        Kare();
        Assert.Equal("Tamam", hud.lbl_kaydirmaPuani.text);
        Assert.True(hud.kaymaYeterliMi);
        foreach (var nokta in hud.kod_OyunMerkezi.KontrolNoktalari) Degdir(nokta, hud.arabamiz);
        Assert.True(hud.kod_OyunMerkezi.oyunuKazandikMi);
        Assert.Equal(1, PlayerPrefs.GetInt("Marmara_5_gecildiMi"));
    }

    // J19, J22 ve OyunBittiIslemleri: sira puani, odul, bir kez eklenmesi
    [Fact]
    public void SiralamaVeOyunSonuPuanParaBirKezEklenir()
    {
        PlayerPrefs.SetInt("SesAyari", 1);
        var hud = Oyna(3);
        var merkez = hud.kod_OyunMerkezi;
        var yapaylar = GameObject.FindGameObjectsWithTag("AI").Select(a => a.GetComponent<VehicleParent>()).OrderBy(a => a.arabaIsmi).ToArray();
        // A higher siralamaDegeri ranks ahead: the player at 2 beats Dogan at 1 and reads 1/3.
        hud.kod_Araba_GercekveYapay.siralamaDegeri = 2;
        hud.kod_Araba_GercekveYapay.accelInput = 1;
        yapaylar[0].siralamaDegeri = 1;
        Kare();
        Assert.Equal("1/3", hud.lbl_sira.text);
        int para = PlayerPrefs.GetInt("Miktar_Para");

        // Kartal passes all checkpoints first, so it becomes the finisher. The player loses, its
        // throttle is zeroed and "yanlis" plays.
        foreach (var nokta in merkez.KontrolNoktalari) nokta.gameObject.SendMessage("OnTriggerEnter", yapaylar[1].GetComponent<Collider>());
        Assert.Equal("Kartal", merkez.oyunuBitirenAracIsmi);
        Assert.False(merkez.oyunuKazandikMi);
        Assert.Equal(0f, hud.kod_Araba_GercekveYapay.accelInput);
        Assert.Equal("yanlis", Bul<AudioSource>("SesMerkezi").oneShots.Last().name);
        Kare(3);
        // Three Kare steps later the final order is Kartal, Oyuncu, Dogan. Second place earns 70
        // points and 320 money.
        Assert.Equal("2/3", hud.lbl_sira.text);
        Assert.Equal(new[] { "Kartal", "Oyuncu", "Dogan" }, hud.lblListeSiralama.Select(l => l.text));
        Assert.Equal("Kaybettin!", hud.lbl_SonucYazi.text);
        Assert.Equal("70", hud.lbl_puan.text);
        Assert.Equal("320", hud.lbl_para.text);
        Assert.Equal(70, PlayerPrefs.GetInt("Miktar_Puan"));
        // Money rises by exactly 320 across several Kare steps, so the reward is added once rather
        // than every frame.
        Assert.Equal(para + 320, PlayerPrefs.GetInt("Miktar_Para"));
        Assert.False(PlayerPrefs.HasKey("Marmara_3_gecildiMi"));
    }

    // OyunBittiIslemleri: sureli oyunda kalan saniye yuvarlanip puana eklenir
    [Fact]
    public void SureliOyunuKazanincaKalanSurePuanaEklenir()
    {
        var hud = Oyna(1);
        // Passing false subtracts the given amount, so subtracting kalanSure minus 12.6 leaves
        // 12.6 seconds. A win then gives 180 points and 120 money.
        hud.SayacsureMiktariDegistir(false, hud.kalanSure - 12.6f);
        foreach (var nokta in hud.kod_OyunMerkezi.KontrolNoktalari) nokta.gameObject.SendMessage("OnTriggerEnter", hud.arabamiz.GetComponent<Collider>());
        Kare();
        Assert.True(hud.kod_OyunMerkezi.oyunuKazandikMi);
        Assert.Equal("180", hud.lbl_puan.text);
        Assert.Equal("120", hud.lbl_para.text);
        Assert.Equal("Kazandın!", hud.lbl_SonucYazi.text);
    }

    // J20
    [Fact]
    public void SureBitinceOyunKaybedilir()
    {
        var hud = Oyna(1);
        float kalan = hud.kalanSure;
        // Passing true adds the amount, here 5 seconds of remaining time.
        hud.SayacsureMiktariDegistir(true, 5);
        Assert.Equal(kalan + 5, hud.kalanSure, 3);
        // With 0.15 seconds left, the first Kare still plays and the second ends the game as a
        // loss. The result label and the hidden timer appear one Kare later.
        hud.SayacsureMiktariDegistir(false, hud.kalanSure - 0.15f);
        Kare();
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Oynaniyor, hud.kod_OyunMerkezi.oyunDurumu);
        Kare();
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.OyunBitti, hud.kod_OyunMerkezi.oyunDurumu);
        Assert.False(hud.kod_OyunMerkezi.oyunuKazandikMi);
        Kare();
        Assert.Equal("Kaybettin!", hud.lbl_SonucYazi.text);
        Assert.False(hud.panel_Sayac.activeSelf);
    }

    // J23 ve duraklatmada geri sayimin durmasi
    [Fact]
    public void DuraklatmaZamaniDondururDevamEtSurdurur()
    {
        // The level is started from vehicle selection so the start countdown runs. Buton_Durdur
        // then freezes the countdown sprite across 50 Kare steps.
        AracSecimine(1).AraciSectimYarisiBaslat();
        Kare(25);
        var hud = Bul<Kod_Arayuz_Oyunici>("Arayuz");
        string sayac = hud.spt_yarisBaslaArka.spriteName;
        hud.Buton_Durdur();
        Kare(50);
        Assert.Equal(sayac, hud.spt_yarisBaslaArka.spriteName);
        hud.Buton_DevamEt();
        Kare(40);
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Oynaniyor, hud.kod_OyunMerkezi.oyunDurumu);

        // Escape pauses as well: the state becomes Durduruldu, timeScale drops to 0, the pause
        // menu shows, and kalanSure stays still across 20 Kare steps.
        Input.PressKey(KeyCode.Escape);
        Kare();
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Durduruldu, hud.kod_OyunMerkezi.oyunDurumu);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(hud.panel_DurdurMenusu.activeSelf);
        float kalan = hud.kalanSure;
        Kare(20);
        Assert.Equal(kalan, hud.kalanSure);
        // After resuming, the timer runs down again, the pause button comes back and the pause
        // menu hides.
        hud.Buton_DevamEt();
        Kare();
        Assert.True(hud.kalanSure < kalan);
        Assert.True(hud.panel_Durdur.activeSelf && !hud.panel_DurdurMenusu.activeSelf);
    }

    // J24
    [Fact]
    public void YenidenDogmaYenidenOynamaVeAnaSahneyeDonus()
    {
        var hud = Oyna(1);
        var dogum = Oyuncu.transform.position;
        Oyuncu.transform.position = new Vector3(100, 0, 100);
        hud.kod_Araba_GercekveYapay.velMag = 30;
        // Respawn puts the car back at its spawn point and sets velMag to 0.
        hud.Buton_Respawn();
        Assert.Equal(0f, Vector3.Distance(dogum, Oyuncu.transform.position), 3);
        Assert.Equal(0f, hud.kod_Araba_GercekveYapay.velMag);

        // Restart loads a new HUD instance in the same Marmara scene.
        hud.Buton_YenidenOyna();
        Kare();
        var yeni = Bul<Kod_Arayuz_Oyunici>("Arayuz");
        Assert.NotSame(hud, yeni);
        Assert.Equal("Marmara", Application.loadedLevelName);
        // Going to the main scene resets timeScale from 0 to 1 and opens the race map.
        Time.timeScale = 0;
        yeni.Buton_AnaSahneyeGit();
        Kare(2);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Panel_Harita YarisTuru Secim", Bul<Kod_AnasahneGui>("Arayuz").bulundugumuzPanel.name);
    }

    // J26: radar oklari, hedefe uzaklik
    [Fact]
    public void RadarEkranDisiVeArkadakiHedefeKenardaEkrandakineYanindaOkCizer()
    {
        var hud = Oyna(4);
        var kamera = Camera.main;
        Assert.True(kamera.GetComponent<Kod_RadarArrows>().enabled);
        var hedef = hud.kod_OyunMerkezi.hedefBina.transform.position;
        Kare();
        // The distance label is the player-to-target distance with one decimal, followed by "m".
        Assert.Equal(Vector3.Distance(Oyuncu.transform.position, hedef).ToString("0.0") + "m", hud.lbl_binayaUzaklik.text);
        // Both camera controllers are turned off so the camera stays where the test places it.
        kamera.GetComponent<CameraControl>().enabled = false;
        kamera.GetComponent<OrbitCamera>().enabled = false;

        // With the target straight ahead, exactly one arrow is drawn, at angle 90, x 640 and y
        // 252.6.
        kamera.transform.position = new Vector3(hedef.x, 0, 0);
        kamera.transform.rotation = Quaternion.identity;
        Kare();
        var ok = Graphics.drawn.Single();
        Assert.Equal(90f, ok.angle);
        Assert.Equal(640f, ok.rect.x, 1);
        Assert.Equal(252.6f, ok.rect.y, 1);

        // A target behind and to the left puts the arrow at the left edge, x 0. A target behind
        // and to the right puts it at x 1250.
        kamera.transform.position = new Vector3(hedef.x + 150, 100, hedef.z + 200);
        Kare();
        Assert.Equal(0f, Graphics.drawn.Single().rect.x, 1);
        kamera.transform.position = new Vector3(hedef.x - 150, hedef.y + 20, hedef.z + 200);
        Kare();
        Assert.Equal(1250f, Graphics.drawn.Single().rect.x, 1);

        // A target far off to the right is clamped to x 1250 as well.
        kamera.transform.position = new Vector3(hedef.x - 1000, 0, hedef.z - 10);
        Kare();
        Assert.Equal(1250f, Graphics.drawn.Single().rect.x, 1);
    }

    // J27
    [Fact]
    public void ViteslerVeNitro()
    {
        var hud = Oyna(3);
        var sanziman = Oyuncu.GetComponentInChildren<GearboxTransmission>();
        Assert.True(hud.kod_Araba_GercekveYapay.VitesDegistirilebilirMi);
        // A full targetPitch with the change flag set shows gear 1, a half-filled gear slider and
        // the shift-up button.
        Oyuncu.GetComponentInChildren<GasMotor>().targetPitch = 1;
        sanziman.vitesDegistirilebilirMi = true;
        Kare();
        Assert.Equal("1", hud.lbl_vitesSimdiki.text);
        Assert.Equal(0.5f, hud.vitesDolumSlider.value);
        Assert.True(hud.panel_VitesArtir.activeSelf);
        // Shifting up clears the flag and hides the button. From gear 2, two shifts down reach N
        // and two more reach R.
        hud.VitesYukselt();
        Kare();
        Assert.Equal("2", hud.lbl_vitesSimdiki.text);
        Assert.False(hud.panel_VitesArtir.activeSelf || sanziman.vitesDegistirilebilirMi);
        hud.VitesAlcalt();
        hud.VitesAlcalt();
        Assert.Equal("N", hud.lbl_vitesSimdiki.text);
        hud.VitesAlcalt();
        hud.VitesAlcalt();
        Assert.Equal("R", hud.lbl_vitesSimdiki.text);

        // The car starts with two nitros, and the first use shows the nitro image. After three
        // presses the count is 0, not negative, and the image is hidden.
        Assert.Equal(2, hud.nitroSayisi);
        hud.Buton_VitesliNitro();
        Assert.True(hud.spt_nitroResmi.gameObject.activeSelf);
        hud.Buton_VitesliNitro();
        hud.Buton_VitesliNitro();
        Assert.Equal(0, hud.nitroSayisi);
        Assert.False(hud.spt_nitroResmi.gameObject.activeSelf);
    }

    // J28
    [Fact]
    public void KameraNoktalariSirayla()
    {
        var hud = Oyna(1);
        var noktalar = Oyuncu.transform.FindChild("araba kamera icin");
        var kontrol = Camera.main.GetComponent<CameraControl>();
        Assert.Same(noktalar.GetChild(0), kontrol.target);
        // Each press moves to the next camera point, going 0 to 1 to 2 and back to 0.
        foreach (int i in new[] { 1, 2, 0 })
        {
            hud.Buton_KameraDegistir();
            Assert.Same(noktalar.GetChild(i), kontrol.target);
        }
    }

    // J29, J28 helikopterde
    [Fact]
    public void HelikopterYenileninceGazSifirDonusDogdugu()
    {
        var gui = Menu();
        gui.Serbest_Tipi_Secildi();
        gui.Helikopterle_Turu_Secildi();
        // Buying Atmaca costs 3000, taking the money from 30750 to 27750.
        gui.Buton_AracKilit();
        Assert.Equal("27750", gui.lbl_paraMiktari_aracSecim.text);
        gui.AraciSectimYarisiBaslat();
        Kare(2);
        var hud = Bul<Kod_Arayuz_Oyunici>("Arayuz");
        var heli = Oyuncu.transform;
        var takip = Camera.main.GetComponent<Kod_Kamera>();
        // The helicopter uses Kod_Kamera instead of CameraControl and shows the joystick.
        Assert.True(takip.enabled && !Camera.main.GetComponent<CameraControl>().enabled);
        Assert.True(hud.joyStick.activeSelf);
        Assert.Same(heli.FindChild("heli kamera icin").GetChild(0), takip.car);
        // After 50 Kare steps the follow camera sits behind the helicopter on z.
        Kare(50);
        Assert.True(Camera.main.transform.position.z < heli.position.z);

        heli.rotation = Quaternion.Euler(0, 90, 0);
        hud.helikopterGazslider.value = 0.7f;
        // Yenile zeroes the gas slider and resets the rotation to identity.
        hud.Buton_Helikopter_Yenile();
        Assert.Equal(0f, hud.helikopterGazslider.value);
        Assert.Equal(Quaternion.identity, heli.rotation);
        // Camera change works for the helicopter too, moving Kod_Kamera to the next point.
        hud.Buton_KameraDegistir();
        Assert.Same(heli.FindChild("heli kamera icin").GetChild(1), takip.car);
    }

    // J30
    [Fact]
    public void SureliYokEtmeYediSaniyeSonra()
    {
        Menu();
        var kivilcim = new GameObject("kivilcim");
        // Kod_SureliYokEtme destroys its object: it is still alive after 68 Kare steps and gone
        // after 5 more. A destroyed Unity object converts to false, which is what the two
        // assertions read.
        kivilcim.AddComponent<Kod_SureliYokEtme>();
        Kare(68);
        Assert.True(kivilcim);
        Kare(5);
        Assert.False(kivilcim);
    }
}
