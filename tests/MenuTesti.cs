/*
 * Checks main-menu navigation in Kod_AnasahneGui. It covers which panel opens at start and after
 * returning from a game, how PaneldenGeriGel walks back from each panel, guest login, the survey
 * steps, sound settings, the market and region selection on the map. The current panel is read by
 * name from bulundugumuzPanel. PlayerPrefs values set before Menu() decide the starting panel.
 * Some buttons are called by reflection using built method names, so renaming them fails at run
 * time rather than at compile time.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTesti : SahneTesti
{
    // J1
    [Fact]
    public void SogukBaslangictaGirisOyundanDonunceSonOyunTuru()
    {
        // With no flags set, the first panel is the login panel.
        Assert.Equal("Panel_Giris_Login", Menu().bulundugumuzPanel.name);

        // OyundanGelindiMi marks a return from a game. The menu then opens the panel for the last
        // game type and clears the flag back to 0.
        PlayerPrefs.SetInt("OyundanGelindiMi", 1);
        PlayerPrefs.SetString("SecilenOyunTuru", "Helikopterle");
        var gui = Menu();
        Assert.Equal("Panel_SerbestTuruSecim", gui.bulundugumuzPanel.name);
        Assert.False(gui.Panel_Giris_Login.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("OyundanGelindiMi"));

        PlayerPrefs.SetInt("OyundanGelindiMi", 1);
        // Kaydirma opens the race map instead of the free-drive panel.
        PlayerPrefs.SetString("SecilenOyunTuru", "Kaydirma");
        Assert.Equal("Panel_Harita YarisTuru Secim", Menu().bulundugumuzPanel.name);
    }

    // J2
    [Fact]
    public void PanellerAcilirGeriDonusReklamIsterCikisVeBaglantilar()
    {
        var gui = Menu();
        // Console output is captured so the ad request lines can be counted. It is restored before
        // the assertions so that later output goes to the real console.
        var cikti = new StringWriter();
        var eskiCikti = System.Console.Out;
        System.Console.SetOut(cikti);
        gui.Ayarlar();
        Assert.True(gui.Panel_Ayarlar.activeSelf);
        gui.PaneldenGeriGel();
        Assert.Equal("Panel_Giris_Login", gui.bulundugumuzPanel.name);
        gui.Market();
        // The market shows the starting money, 30750.
        Assert.Equal("30750", gui.lbl_paraMiktari_market.text);
        gui.Buton_Market_UrunBilgisi_1();
        // Backing out of product info goes to the main menu and also closes the product info
        // panel.
        gui.PaneldenGeriGel();
        Assert.Equal("Panel_AnaMenu", gui.bulundugumuzPanel.name);
        Assert.False(gui.Panel_UrunBilgisi.activeSelf);
        gui.Hakkinda();
        gui.PaneldenGeriGel();
        System.Console.SetOut(eskiCikti);
        Assert.True(gui.Panel_AnaMenu.activeSelf);
        Assert.False(gui.Panel_Hakkinda.activeSelf);
        // The three back steps in this span print the ad request text exactly three times.
        Assert.Equal(3, cikti.ToString().Split('\n').Count(s => s.Contains("reklami istendi")));

        // openedURLs is cleared first, so the check sees only the two links opened here, in order.
        Application.openedURLs.Clear();
        gui.Buton_Twitter();
        gui.Buton_Facebook();
        Assert.Equal(new[] { "http://www.twitter.com/examplestudio", "http://www.facebook.com/examplestudiopage" }, Application.openedURLs);
        gui.Cikis();
        Assert.True(Application.quitRequested);
    }

    // PaneldenGeriGel'in diger yollari
    [Fact]
    public void GeriDonusYollari()
    {
        var gui = Menu();
        // Each back step goes one level up: from game type to the main menu, from free-drive type
        // to game type, and from vehicle selection to free-drive type.
        gui.PaneleGit(gui.Panel_OyunTipiSecim);
        gui.PaneldenGeriGel();
        Assert.Equal("Panel_AnaMenu", gui.bulundugumuzPanel.name);
        gui.Serbest_Tipi_Secildi();
        gui.PaneldenGeriGel();
        Assert.Equal("Panel_OyunTipiSecim", gui.bulundugumuzPanel.name);
        gui.Helikopterle_Turu_Secildi();
        gui.PaneldenGeriGel();
        Assert.Equal("Panel_SerbestTuruSecim", gui.bulundugumuzPanel.name);
        // Returning from vehicle selection hides the vehicle mount and restores the feature panel
        // that helicopter selection had hidden.
        Assert.False(gui.aracSabitlemeNoktasi.activeSelf);
        Assert.True(gui.aracSecim_OzellikAna.activeSelf);
        // Backing out of the race map, reached through Yaris_Tipi_Secildi, lands on the login
        // panel here.
        gui.Yaris_Tipi_Secildi();
        gui.PaneldenGeriGel();
        Assert.Equal("Panel_Giris_Login", gui.bulundugumuzPanel.name);

        // From race vehicle selection, the back step returns to the zoomed map with the bottom
        // menu and the vehicle mount hidden.
        gui = AracSecimine(1);
        gui.PaneldenGeriGel();
        Assert.Equal("Panel_Harita YarisTuru Secim", gui.bulundugumuzPanel.name);
        Assert.True(gui.Panel_HaritaYaklasma.activeSelf);
        Assert.False(gui.altMenuButonlari.activeSelf);
        Assert.False(gui.aracSabitlemeNoktasi.activeSelf);
    }

    // J3
    [Fact]
    public void MisafirGirisiHaritayiAcar()
    {
        var gui = Menu();
        // Guest login stores "misafir" as the name and opens the map without zooming in.
        gui.Buton_Login_Misafir();
        Assert.Equal("misafir", gui.anket_ad);
        Assert.Equal("Panel_Harita YarisTuru Secim", gui.bulundugumuzPanel.name);
        Assert.False(gui.Panel_Giris_Login.activeSelf);
        Assert.False(gui.Panel_HaritaYaklasma.activeSelf);
    }

    // J4
    [Fact]
    public void AnketAdimlariIlerlerBesinciAdimKaydeder()
    {
        var gui = Menu();
        var sorular = gui.anket_Giris_Sorulari;
        // The completion bar reads 0.4, 0.6, 0.8 and 1 after the first four forward presses,
        // rising 0.2 per step.
        float[] cubuk = { 0.4f, 0.6f, 0.8f, 1f };
        for (int i = 1; i <= 4; i++)
        {
            gui.Buton_AnketIleri();
            Assert.False(sorular[i - 1].activeSelf);
            Assert.True(sorular[i].activeSelf);
            Assert.Equal(cubuk[i - 1], gui.sld_anket_Tamamlanma.value);
        }
        // On the last question the button reads "Tamam". Only the fifth press stores
        // anket_giris_tamamMi and moves to the map.
        Assert.Equal("Tamam", gui.lbl_btnAnketIleri.text);
        Assert.False(PlayerPrefs.HasKey("anket_giris_tamamMi"));
        gui.Buton_AnketIleri();
        Assert.Equal(1, PlayerPrefs.GetInt("anket_giris_tamamMi"));
        Assert.False(gui.Panel_Anket_Giris.activeSelf);
        Assert.Equal("Panel_Harita YarisTuru Secim", gui.bulundugumuzPanel.name);
    }

    // J6
    [Fact]
    public void MuzikVeSesAyarlari()
    {
        PlayerPrefs.SetInt("MuzikAyari", 1);
        PlayerPrefs.SetInt("SesAyari", 1);
        var gui = Menu();
        var hoparlor = Bul<AudioSource>("SesMerkezi");
        var ses = Bul<Kod_SesMerkezi>("SesMerkezi");
        Assert.Equal("menu muzigi", hoparlor.clip.name);
        // With music on, the menu clip plays at volume 0.05. Sound number 2 is the "kazanma"
        // one-shot.
        Assert.Equal(0.05f, hoparlor.volume);
        Assert.True(hoparlor.isPlaying);
        ses.IstenenSesiCalistir(2);
        Assert.Equal("kazanma", hoparlor.oneShots.Single().name);

        PlayerPrefs.SetInt("MuzikAyari", 0);
        PlayerPrefs.SetInt("SesAyari", 0);
        // After both settings are switched off, Buton_SesMuzikGuncelle stops the music and later
        // sounds are not played, so the one-shot list still holds a single entry.
        gui.Buton_SesMuzikGuncelle();
        ses.IstenenSesiCalistir(0);
        Assert.False(hoparlor.isPlaying);
        Assert.Single(hoparlor.oneShots);
    }

    // J7
    [Fact]
    public void MarketUrunBilgisiAcilirSatisButonuKapanir()
    {
        var gui = Menu();
        gui.Market();
        for (int no = 1; no <= 8; no++)
        {
            // The title is cleared each round, so a non-empty title proves that this product's own
            // method set it.
            gui.lbl_urunBilgi_baslik.text = "";
            typeof(Kod_AnasahneGui).GetMethod("Buton_Market_UrunBilgisi_" + no).Invoke(gui, null);
            Assert.True(gui.Panel_UrunBilgisi.activeSelf && gui.urunBilgisiAcikMi);
            Assert.NotEqual("", gui.lbl_urunBilgi_baslik.text);
        }
        gui.Buton_Market_UrunBilgisi_3();
        Assert.Equal("Dinar Kazanı", gui.lbl_urunBilgi_baslik.text);
        Assert.Equal("$ 3.99", gui.lbl_urunBilgi_paraMiktari.text);
        // The sale button leaves the money at 30750.
        gui.Buton_Market_UrunBilgisi_SatisButonu();
        Assert.Equal(30750, PlayerPrefs.GetInt("Miktar_Para"));
        gui.Buton_Market_UrunBilgisi_Kapat();
        Assert.False(gui.Panel_UrunBilgisi.activeSelf || gui.urunBilgisiAcikMi);
    }

    // J8
    [Fact]
    public void OyunTipiKaydedilirHaritaSonBolgeyiAcar()
    {
        var gui = Menu();
        gui.Serbest_Tipi_Secildi();
        Assert.Equal("Serbest", PlayerPrefs.GetString("SecilenOyunTipi"));
        // The last chosen region, index 3, decides which zoomed map sprite and button group appear
        // when Yaris is chosen.
        PlayerPrefs.SetInt("SonSecilenYarisTuru", 3);
        gui.Yaris_Tipi_Secildi();
        Assert.Equal("Yaris", PlayerPrefs.GetString("SecilenOyunTipi"));
        Assert.Equal("haritaa_icAnadolu", gui.spt_haritaBuyuk.spriteName);
        Assert.True(gui.yarisGruplanmisButonlar[3].activeInHierarchy);
        Assert.True(gui.Panel_HaritaYaklasma.activeSelf);
    }

    // J9
    [Fact]
    public void BolgeSecilinceYalnizOnunButonlariGorunurNaatamamGeriDoner()
    {
        var gui = Menu();
        gui.Buton_Login_Misafir();
        string[] secimler = { "Marmara", "Ege", "Karadeniz", "IcAnadolu", "Akdeniz", "DoguAnadolu", "GuneyDoguAnadolu" };
        for (int i = 0; i < 7; i++)
        {
            // Each region method stores its own index and shows only its own button group, which
            // is checked across all seven groups.
            typeof(Kod_AnasahneGui).GetMethod(secimler[i] + "_Secildi").Invoke(gui, null);
            Assert.Equal(i, PlayerPrefs.GetInt("SonSecilenYarisTuru"));
            Assert.Equal(new[] { i }, Enumerable.Range(0, 7).Where(g => gui.yarisGruplanmisButonlar[g].activeSelf));
            Assert.True(gui.haritayaYaklasildiMi && gui.Panel_HaritaYaklasma.activeSelf);
        }
        // Buton_HaritaBolumNaatamam zooms out to the general map and brings back the bottom menu.
        // The last group's five buttons are all left inactive.
        gui.Buton_HaritaBolumNaatamam();
        Assert.Equal("haritaa_genel", gui.spt_haritaBuyuk.spriteName);
        Assert.False(gui.Panel_HaritaYaklasma.activeSelf);
        Assert.True(gui.altMenuButonlari.activeSelf);
        var butonlar = gui.yarisGruplanmisButonlar[6].transform;
        Assert.Equal(5, butonlar.childCount);
        foreach (Transform buton in butonlar) Assert.False(buton.gameObject.activeSelf);
    }
}
