/*
 * Plays race levels through the in-game HUD and delivers trigger contacts by hand. The tests check
 * checkpoint order, lap and position counting, winning, and the building info panel along with the
 * target-building mode. Degdir takes a checkpoint or building, a car and, optionally, a message
 * name such as OnTriggerExit, so each test decides which car reaches which point and in what
 * order.
 */
using UnityEngine;
using Xunit;

public class KontrolNoktasiVeBinaTesti : SahneTesti
{
    // J21: iki turluk TurAtma, bir yapay zeka arabasi
    [Fact]
    public void SiraylaGecilenKontrolNoktalariTurVeSiraSayarOyuncununBitirmesiKazandirir()
    {
        var hud = Oyna(2);
        var merkez = hud.kod_OyunMerkezi;
        var noktalar = merkez.KontrolNoktalari;
        var yapayZeka = GameObject.FindGameObjectWithTag("AI");

        // Touching checkpoint 1 before checkpoint 0 is not counted, so the player's siralamaDegeri
        // stays 0.
        Degdir(noktalar[1], hud.arabamiz);
        Assert.Equal(0, hud.kod_Araba_GercekveYapay.siralamaDegeri);
        // Once the AI car passes checkpoint 0 it leads, and the HUD reads 2/2 after one Kare.
        Degdir(noktalar[0], yapayZeka);
        Kare();
        Assert.Equal("2/2", hud.lbl_sira.text);

        // A full pass in order completes lap one and puts the player first. The game keeps running
        // because this level needs two laps.
        foreach (var nokta in noktalar) Degdir(nokta, hud.arabamiz);
        Kare();
        Assert.Equal("1/2", hud.lbl_tur.text);
        Assert.Equal("1/2", hud.lbl_sira.text);
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Oynaniyor, merkez.oyunDurumu);

        // The second lap ends the game with a win and stores Marmara_2_gecildiMi.
        foreach (var nokta in noktalar) Degdir(nokta, hud.arabamiz);
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.OyunBitti, merkez.oyunDurumu);
        Assert.True(merkez.oyunuKazandikMi);
        Assert.Equal(1, PlayerPrefs.GetInt("Marmara_2_gecildiMi"));

        Kare();
        hud.Buton_AnaSahneyeGit();
        Kare(2);
        // Back on the map, the passed level's button reads "Tamam" and its lock image is green.
        var buton = Buton("Marmara", 2);
        Assert.Equal("Tamam", buton.lbl_bolumFiyati.text);
        Assert.Equal(Color.green, buton.spt_KilitGorseli.color);
    }

    // J25
    [Fact]
    public void BinayaDeginceBilgiAcilirSecilenDildeGosterilirAyrilinceKapanir()
    {
        var hud = SerbestSurus();
        var bina = GameObject.FindGameObjectsWithTag("pBina")[0].GetComponent<Kod_BinaPrefabi>();
        Degdir(bina, hud.arabamiz);
        Kare();
        Assert.True(hud.panel_BinaBilgiAcar.activeSelf);

        // With Arabic selected, the title still comes out as the English text.
        Localization.language = "Arabic";
        hud.Buton_BinaBilgiAc();
        Assert.Equal("Galata Tower", hud.binaBilgi_baslik.text);
        Localization.language = "English";
        hud.Buton_BinaBilgiAc();
        // Five Kare steps let the back panel reach x 430. The orbit camera turns to the building
        // and the state becomes BinaOkunuyor.
        Kare(5);
        Assert.Equal("Galata Tower", hud.binaBilgi_baslik.text);
        Assert.Equal(430f, hud.binaBilgiArkaGovde.transform.position.x, 2);
        Assert.Same(bina.transform, Camera.main.GetComponent<OrbitCamera>().target);
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.BinaOkunuyor, hud.kod_OyunMerkezi.oyunDurumu);

        hud.Buton_BinaBilgiGeriye();
        // Closing the panel and then leaving the trigger returns the state to Oynaniyor and hides
        // the opener panel.
        Degdir(bina, hud.arabamiz, "OnTriggerExit");
        Kare();
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Oynaniyor, hud.kod_OyunMerkezi.oyunDurumu);
        Assert.False(hud.panel_BinaBilgiAcar.activeSelf);
    }

    // J26: hedef binaya ulasmak kazandirir, baska bina kazandirmaz
    [Fact]
    public void BinaBulmadaHedefBinayaUlasmakKazandirir()
    {
        var hud = Oyna(4);
        // Touching a pBina building other than the target does not end a building-finding level.
        Degdir(GameObject.FindGameObjectWithTag("pBina").GetComponent<Kod_BinaPrefabi>(), hud.arabamiz);
        Assert.Equal(Kod_OyunMerkezi.OyunDurumu.Oynaniyor, hud.kod_OyunMerkezi.oyunDurumu);

        var hedef = GameObject.FindGameObjectWithTag("HedefBina").GetComponent<Kod_BinaPrefabi>();
        Assert.Equal(2, hedef.binanumarasi);
        Degdir(hedef, hud.arabamiz);
        Assert.True(hud.kod_OyunMerkezi.oyunuKazandikMi);
        Assert.Equal(1, PlayerPrefs.GetInt("Marmara_4_gecildiMi"));
    }
}
