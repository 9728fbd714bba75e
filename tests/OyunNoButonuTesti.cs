using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OyunNoButonuTesti
{
    // J10: bir bolum butonu, yaninda Kod_AnasahneGui tasiyan "Arayuz"
    [Fact]
    public void IlkDokunusParaYetinceBolumuSatinAlir()
    {
        PlayerPrefs.DeleteAll();
        Kod_OyunNoButonu buton = null;
        Kod_AnasahneGui gui = null;
        Engine.RegisterScene("J10", () =>
        {
            gui = new GameObject("Arayuz") { tag = "Arayuz" }.AddComponent<Kod_AnasahneGui>();
            gui.lbl_paraMiktari_harita = new GameObject("lbl_para").AddComponent<UILabel>();
            var grup = new GameObject("Marmara");
            var go = new GameObject("Bolum_1");
            go.transform.parent = grup.transform;
            buton = go.AddComponent<Kod_OyunNoButonu>();
            buton.lbl_bolumFiyati = new GameObject("fiyat").AddComponent<UILabel>();
            buton.lbl_bolumNo = new GameObject("no").AddComponent<UILabel>();
            buton.spt_KilitGorseli = new GameObject("kilit").AddComponent<UISprite>();
            buton.oyunNo = 1; buton.oyunBolgesi = "Marmara"; buton.bolumFiyati = 500;
        });
        Engine.LoadScene("J10");
        buton.Start();
        Assert.Equal("500", buton.lbl_bolumFiyati.text);

        PlayerPrefs.SetInt("Miktar_Para", 499);
        buton.Buton_OyunNo();
        Assert.Equal(499, PlayerPrefs.GetInt("Miktar_Para"));
        Assert.False(PlayerPrefs.HasKey("Buton_Marmara_1"));
        Assert.False(buton.kilitliKalkmisMi);

        PlayerPrefs.SetInt("Miktar_Para", 600);
        buton.Buton_OyunNo();
        Assert.Equal(100, PlayerPrefs.GetInt("Miktar_Para"));
        Assert.Equal(1, PlayerPrefs.GetInt("Buton_Marmara_1"));
        Assert.Equal("100", gui.lbl_paraMiktari_harita.text);
        Assert.True(buton.kilitliKalkmisMi);
    }
}
