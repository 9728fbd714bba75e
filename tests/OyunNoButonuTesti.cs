/*
 * Checks the level button on the race map. The first press buys a locked level if there is enough
 * money. A press on an already bought level writes the race settings to PlayerPrefs and opens
 * vehicle selection.
 */
using UnityEngine;
using Xunit;

public class OyunNoButonuTesti : SahneTesti
{
    // J10
    [Fact]
    public void IlkDokunusSatinAlirIkincisiAracSecimineGecer()
    {
        var gui = Menu();
        gui.Buton_Login_Misafir();
        gui.Marmara_Secildi();
        Kare();
        var buton = Buton("Marmara", 2);
        var digerButon = Buton("Marmara", 1);
        Assert.Equal("1000", buton.lbl_bolumFiyati.text);

        // 999 is below the price of 1000, so nothing is spent or stored.
        PlayerPrefs.SetInt("Miktar_Para", 999);
        buton.Buton_OyunNo();
        Assert.Equal(999, PlayerPrefs.GetInt("Miktar_Para"));
        Assert.False(PlayerPrefs.HasKey("Buton_Marmara_2"));

        // A balance of 1200 pays the 1000 price and leaves 200, which the map label shows. The
        // menu stays on the map.
        PlayerPrefs.SetInt("Miktar_Para", 1200);
        buton.Buton_OyunNo();
        Assert.Equal(200, PlayerPrefs.GetInt("Miktar_Para"));
        Assert.Equal(1, PlayerPrefs.GetInt("Buton_Marmara_2"));
        Assert.Equal("200", gui.lbl_paraMiktari_harita.text);
        Assert.Equal("Panel_Harita YarisTuru Secim", gui.bulundugumuzPanel.name);

        // The second press stores the level's race type, its AI list, two laps and a reward of
        // 300, and hides the other level button.
        buton.Buton_OyunNo();
        Assert.Equal("Panel_OynanacakAracSecim", gui.bulundugumuzPanel.name);
        Assert.Equal("TurAtma", PlayerPrefs.GetString("SecilenOyunTuru"));
        Assert.Equal("2_", PlayerPrefs.GetString("Secilen_yapayZekaTumNumaralar"));
        Assert.Equal(2, PlayerPrefs.GetInt("Secilen_TURsayisi"));
        Assert.Equal(300, PlayerPrefs.GetInt("Secilen_bolumOdulu"));
        Assert.False(digerButon.gameObject.activeSelf);

        // haritaya geri donulunce satin alinmis (sari) gorunur
        gui.PaneldenGeriGel();
        Assert.Equal("Panel_Harita YarisTuru Secim", gui.bulundugumuzPanel.name);
        // The bought level's lock image turns yellow, the value of Unity's Color.yellow.
        Assert.Equal(new Color(1f, 0.92f, 0.016f), buton.spt_KilitGorseli.color);
    }
}
