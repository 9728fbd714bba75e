/*
 * Drives one level button on the level-select map. OnEnable shows the level number and price and
 * colours the lock sprite from PlayerPrefs: yellow once bought, green once passed. Clicking an
 * unlocked level hides the sibling buttons and passes this button's Inspector-set level settings
 * to Kod_AnasahneGui. Clicking a locked one buys it if the stored money covers the price.
 */
using UnityEngine;
using System.Collections.Generic;

public class Kod_OyunNoButonu : MonoBehaviour {
    public Kod_AnasahneGui kod_AnasahneGui;
    public UILabel lbl_bolumFiyati;
    public UILabel lbl_bolumNo;
    public UISprite spt_oyunTuru;
    public UISprite spt_KilitGorseli;
    public int oyunNo;
    public string oyunTuru;
    public string oyunBolgesi;
    public int yapayZekaSayisi;
    public string yapayZekaTumNolar;
    public float yapayZekaGucCarpani;
    public List<string> yarisTuruResimleri;
    public int hedefBinaNomuz;
    public string hedefBinaIsmi;
    public float SayacUstSayisi;
    public int gununHangiVakti;
    public int havaNasil;
    public int bolumFiyati;
    public int odul;
    public int KNsayisi;
    public int TURsayisi;
    public int nitroSayisi;
    public int elFreniSayisi;
    public int yolUzunlugu;
    public int kaymaGerekSayi;

    public bool kilitliKalkmisMi;


    // Use this for initialization
    public void Start() {
        // OnEnable runs before Start, but only the click handler uses this reference.
        kod_AnasahneGui = GameObject.FindGameObjectWithTag("Arayuz").GetComponent<Kod_AnasahneGui>();  
    }
 
    public void OnEnable () {
        lbl_bolumNo.text = oyunNo.ToString();
        lbl_bolumFiyati.text = bolumFiyati.ToString();

        // The key "Buton_<region>_<number>" equal to 1 means the level was bought.
        if (PlayerPrefs.GetInt("Buton_" + oyunBolgesi + "_" + oyunNo.ToString(), 0) == 1)
        {
            spt_KilitGorseli.color = Color.yellow;
            lbl_bolumFiyati.text = " ";
            kilitliKalkmisMi = true;
        }

        // Checked after the purchase state, so a passed level shows green with "tamam" instead of
        // yellow.
        if (PlayerPrefs.GetInt(oyunBolgesi+"_"+oyunNo.ToString()+"_gecildiMi",0) == 1)
        {
            spt_KilitGorseli.color = Color.green;
            lbl_bolumFiyati.applyGradient = false;
            lbl_bolumFiyati.color = Color.green;
            //pass ise direk tamam yaz
            lbl_bolumFiyati.text = Localization.Get("tamam");        
        }

	}
	
    	
    public void Buton_OyunNo()
    {
        if (kilitliKalkmisMi)
        {
            //Eger oyun kilitsiz ise baska salahaleri kapatir ve bulunulan oyunu gosterir
            foreach (Transform buton in transform.parent)
            {
                if(buton != transform)
                {
                    buton.gameObject.SetActive(false);
                }
            }
            
            kod_AnasahneGui.Buton_OyunNo(oyunNo, oyunTuru, oyunBolgesi, yapayZekaSayisi, yapayZekaTumNolar, yapayZekaGucCarpani, hedefBinaNomuz, SayacUstSayisi, gununHangiVakti, havaNasil, hedefBinaIsmi, odul, KNsayisi, TURsayisi, nitroSayisi, elFreniSayisi, yolUzunlugu, kaymaGerekSayi);
            
        }
        else
        {
            // Buying only unlocks the level; another click is needed to open it. Without enough
            // money nothing changes.
            int oyuncununParasi = PlayerPrefs.GetInt("Miktar_Para", 0);
            if(oyuncununParasi >= bolumFiyati)
            {
                PlayerPrefs.SetInt("Miktar_Para", oyuncununParasi - bolumFiyati);
                PlayerPrefs.SetInt("Buton_"+oyunBolgesi+"_" + oyunNo.ToString(), 1);
                spt_KilitGorseli.color = Color.yellow;
                lbl_bolumFiyati.text = " ";
                kod_AnasahneGui.lbl_paraMiktari_harita.text = PlayerPrefs.GetInt("Miktar_Para",0).ToString();
                kilitliKalkmisMi = true;
            }
        }
    }
}
