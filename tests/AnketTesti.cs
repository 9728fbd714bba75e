/*
 * Checks the survey menu against a local survey server that WWW reaches through http_proxy. A
 * successful send stores anket_giris_tamamMi. An empty anket_ad shows the error text and stores
 * nothing. With the server stopped, a new menu reports no internet.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

public class AnketTesti : SahneTesti
{
    static void Bekle(Func<bool> kosul)
    {
        // Stops after 500 rounds of Kare plus a 10 ms sleep without failing by itself, so a
        // condition that never holds shows up in the assertion that follows.
        for (int i = 0; i < 500 && !kosul(); i++) { Kare(); Thread.Sleep(10); }
    }

    // J5
    [Fact]
    public void AnketSunucuyaGonderilirReddedilenFormHataGosterirSunucuYoksaInternetYok()
    {
        var sunucu = new AnketSunucusu(0);
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + sunucu.Port);
        var gui = Menu();
        Bekle(() => gui.internetVarMi);
        Assert.Equal("internet var", gui.lbl_genelDurum.text);

        gui.VeriGonder();
        Bekle(() => PlayerPrefs.HasKey("anket_giris_tamamMi"));
        Assert.Equal("Veri gönderme sayacı basarili", gui.lbl_genelDurum.text);
        Assert.Equal(1, PlayerPrefs.GetInt("anket_giris_tamamMi"));

        PlayerPrefs.DeleteAll();
        gui.anket_ad = "";
        gui.VeriGonder();
        Bekle(() => gui.lbl_genelDurum.text.StartsWith("hata"));
        Assert.Equal("hata var veri gönderme sayacında!", gui.lbl_genelDurum.text);
        Assert.False(PlayerPrefs.HasKey("anket_giris_tamamMi"));

        sunucu.Durdur();
        gui = Menu();
        Bekle(() => gui.lbl_genelDurum.text != "");
        Assert.Equal("internet yok!", gui.lbl_genelDurum.text);
        Assert.False(gui.internetVarMi);
    }
}
