/*
 * Walks from the menu to Marmara level 2 and checks that starting with the next, locked car keeps
 * the menu loaded. It then unlocks that car, starts, and checks the scene, stored language, car
 * price, spawn point, single AI and countdown states.
 */
using UnityEngine;
using Xunit;

public class YarisBaslatmaTesti : SahneTesti
{
    // J15, J16, J17
    [Fact]
    public void KilitliAraclaYuklenmezSatinAlinmislaBolgeYuklenirVeGeriSayimlaBaslar()
    {
        PlayerPrefs.SetString("DilTuruAyari", "English");
        var gui = AracSecimine(2);
        gui.ilerdekiArac();
        gui.AraciSectimYarisiBaslat();
        Kare();
        // The locked car must not start the race, so the menu scene stays loaded.
        Assert.Equal("AnaSahne", Application.loadedLevelName);

        gui.Buton_AracKilit();
        gui.AraciSectimYarisiBaslat();
        Kare();
        Assert.Equal("Marmara", Application.loadedLevelName);
        Assert.Equal("English", PlayerPrefs.GetString("DilTuruAyari"));
        var oyuncu = GameObject.FindGameObjectWithTag("oyuncu");
        Assert.Equal(5000, oyuncu.GetComponent<VehicleParent>().arabaFiyati);
        Assert.Contains(GameObject.FindGameObjectsWithTag("XdogmaNoktasi"), d =>
            d.transform.parent.name == "2_TurAtma_OG" && Vector3.Distance(d.transform.position, oyuncu.transform.position) < 0.01f);
        Assert.Single(GameObject.FindGameObjectsWithTag("AI"));

        var merkez = Bul<Kod_OyunMerkezi>("OyunMerkezi");
        // 45 frames of 0.1 s add 4.5 s, and the race is still preparing; 10 more frames bring it
        // to 5.5 s, and it is playing.
        Kare(45);
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Hazirlandi, merkez.oyunDurumu);
        Kare(10);
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Oynaniyor, merkez.oyunDurumu);
    }
}
