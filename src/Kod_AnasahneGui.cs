/*
 * Runs the main-menu scene on NGUI: it switches panels, shows the region map, lets the player
 * browse, buy and upgrade vehicles, runs a short survey, and checks connectivity. Every choice is
 * written to PlayerPrefs, which carries it into the game scene and back again. The race path runs
 * from a region handler, which saves the region index and zooms the map, to Buton_OyunNo, which
 * stores the race parameters, and then to the vehicle-selection screen. There
 * AracSecimEkraniniDuzenle and AraciEkranaGetir spawn a preview, and AraciSectimYarisiBaslat loads
 * the scene named by "SecilenOyunBolgesi". bulundugumuzPanel holds the one visible panel, so
 * PaneleGit and PaneldenGeriGel depend on Awake having set it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic ;

public class Kod_AnasahneGui : MonoBehaviour
{
	public string anket_ad="Demo_dene";
	
	public bool faceBuildMi ;
	
	public bool SerbestteHelikopterSecildiMi = false ;
	
	/// <summary>
	/// Set to true when the vehicle screen is opened from a free-mode choice and false when it is
	/// opened from the race map. PaneldenGeriGel reads it to decide where Back leads.
	/// </summary>
	public bool aracSecmeyeSerbesttenGelindiMi = false ;
	
	public GameObject Panel_AnaMenu ;
	public GameObject Panel_Ayarlar ;
	public GameObject Panel_Market ;
	public GameObject Panel_Hakkinda ;
	
	public GameObject Panel_OyunTipiSecim ;
	public GameObject Panel_SerbestTuruSecim ;
	public GameObject Panel_YarisTuruSecim ;
	public GameObject Panel_OynanacakAracSecim ;
	public GameObject Panel_OyunYukleniyor ;
	public GameObject Panel_HaritaYaklasma ;
	public GameObject Panel_UrunBilgisi ;
	/// <summary>
	/// The panel that is currently shown. PaneleGit hides it before showing the next one, so it
	/// must never lag behind what is actually on screen.
	/// </summary>
	public GameObject bulundugumuzPanel ;
	/// <summary>
	/// Used only by PaneldenGeriGel. PaneleGit's parameter of the same name hides this field inside
	/// that method.
	/// </summary>
	public GameObject gidilecekPanel ;
	
	public List<Texture> yarisTuruResimleri ;
	
	/// <summary>
	/// Indexed by region number 0 to 6, the same value stored under "SonSecilenYarisTuru", so the
	/// list needs at least seven groups.
	/// </summary>
	public List<GameObject> yarisGruplanmisButonlar ;
	
	/// <summary>
	/// True while the zoomed region map is open.
	/// </summary>
	public bool haritayaYaklasildiMi ;
	public UISprite spt_haritaBuyuk ;
	public UISprite spt_guzergah ;
	public UISprite spt_havaDurumu ;
	public UISprite spt_gunVaktiDurumu ;
	public UILabel lbl_altMenu_Ucret ;
	public UILabel lbl_altMenu_YolUzunlugu ;
	
	public UILabel lbl_altMenu_OyunTuru ;
	
	public UILabel lbl_altMenu_solUst ;
	public UILabel lbl_altMenu_sagUst ;
	public UISprite spt_altMenu_sagUst ;
	public UISprite spt_altMenu_solUst ;
	public UILabel lbl_altMenu_binaIsmi ;
	
	public GameObject altMenuButonlari ;
	public GameObject altMenuBilgilendirme ;
	
	public UILabel lbl_paraMiktari_harita ;
	
	public string bolgeAdi ;
	
	public GameObject ekrandakiArac ;
	
	public bool helikopterleMiYarisilacak ;
	
	/// <summary>
	/// Points at either aracListesi_arabalar or aracListesi_helikopterler, as set by
	/// AracSecimEkraniniDuzenle. Browsing and spawning index into it.
	/// </summary>
	public List<GameObject> secilen_AracListesi ;
	public List<GameObject> aracListesi_arabalar ;
	public List<GameObject> aracListesi_helikopterler ;
	/// <summary>
	/// Position of the previewed vehicle inside secilen_AracListesi. It is also saved under
	/// "SecilenAracNumarasi" when a race starts.
	/// </summary>
	public int ekrandakiAracinIndeksi ;
	/// <summary>
	/// Parent of the spawned preview vehicle. The renderer of its first child's first child
	/// receives the car or helicopter material.
	/// </summary>
	public GameObject aracSabitlemeNoktasi ;
	public Material mat_sabitleme_araba ;
	public Material mat_sabitleme_heli ;
	
	public GameObject aracSecim_OzellikAna ;
	public UILabel lbl_ozArttir_hiz ;
	public UILabel lbl_ozArttir_guc ;
	public UILabel lbl_ozArttir_donus ;
	public UISlider sld_arac_hiz ;
	public UISlider sld_arac_guc ;
	public UISlider sld_arac_donus ;
	
	public UILabel lbl_paraMiktari_aracSecim ;
	public UILabel lbl_aracAdi_aracSecim ;
	public UILabel lbl_aracFiyati_aracSecim ;
	/// <summary>
	/// Recomputed each time a car preview is filled. It gates both race start and purchase.
	/// </summary>
	public bool arabaylaYarisilabilirMi ;
	public bool helikopterleYarisilabilirMi ;
	public UISprite spt_buton_basGaza ;
	/// <summary>
	/// Lock button over the gas button; it is shown only while the previewed vehicle cannot be
	/// raced.
	/// </summary>
	public UISprite spt_buton_aracKilit ;
	
	public UILabel ayar_dilTuru ;
	public UILabel ayar_kontrolTuru ;
	public UILabel ayar_HizlanmaTuru ;
	
	public UILabel lbl_paraMiktari_market ;
	
	//göre urun bilgisi ekranı değişkenleri
	public bool urunBilgisiAcikMi ;
	/// <summary>
	/// Read by Buton_Market_UrunBilgisi_SatisButonu to decide which sale method to call.
	/// </summary>
	public int secilenUrunNo ;
	public UISprite spt_urunBilgi_resmi ;
	public UILabel lbl_urunBilgi_baslik ;
	public UILabel lbl_urunBilgi_yazisi ;
	public UILabel lbl_urunBilgi_paraMiktari ;
	
	private Kod_SesMerkezi kod_SesMerkezi ;
	
	public UISprite faceResmi ;
	public UILabel faceIsmi ;
	
	public int anket_yas ;
	/// <summary>
	/// Each entry is posted as a field named soru1, soru2 and so on by VeriGonderSayici.
	/// </summary>
	public int[] anket_soruSonuclari ;
	public GameObject Panel_Anket_Giris;
	public GameObject Panel_Giris_Login;
	
	/// <summary>
	/// Buton_AnketIleri indexes this list up to 4, so it needs at least five question objects.
	/// </summary>
	public List<GameObject> anket_Giris_Sorulari ;
	public UISlider sld_anket_Tamamlanma;
	public UILabel lbl_btnAnketIleri ;
	
	//internet bilgileri
	public int anket_asamasi ;
	/// <summary>
	/// Stays false until InternetKontrol's request finishes without error, so VeriGonder called
	/// before then will not send anything.
	/// </summary>
	public bool internetVarMi;
	public UILabel lbl_genelDurum;
	
	public GameObject btn_login_facebook;
	public GameObject btn_login_misafir;
	
	public UISprite aracSecimArkasi ;
	/// <summary>
	/// Indexed with the same value as the vehicle lists, so it must be at least as long as the
	/// longer of the car and helicopter lists.
	/// </summary>
	public string[] aracSecimArkalari ;
	
	public void Awake()
	{
		// A value of 1 means the player came back from a game scene. Login is then skipped and the
		// screen for the last played mode is reopened.
		if(PlayerPrefs.GetInt("OyundanGelindiMi",0)==1)
		{
			NGUITools.SetActive(Panel_Giris_Login, false);
			// Set before the switch so that PaneleGit, called inside the handlers, has a current
			// panel to hide.
			bulundugumuzPanel = Panel_AnaMenu;
			switch(PlayerPrefs.GetString("SecilenOyunTuru"))
			{
				// Both free-drive modes reopen the free-mode panel; every race mode reopens the
				// race map.
				case "Arabayla":
					Serbest_Tipi_Secildi();
					break;
				case "Helikopterle":
					Serbest_Tipi_Secildi();
					break;
				case "TurAtma":
					Yaris_Tipi_Secildi();
					break;
				case "Vitesli":
					Yaris_Tipi_Secildi();
					break;
				case "Sureli":
					Yaris_Tipi_Secildi();
					break;
				case "BinaBulma":
					Yaris_Tipi_Secildi();
					break;
				case "Kaydirma":
					Yaris_Tipi_Secildi();
					break;
				default:
					// An unknown or missing mode only records the main menu as the current panel.
					bulundugumuzPanel = Panel_AnaMenu;
					break;
			}
			
			// Cleared so that the next fresh launch starts at the login panel again.
			PlayerPrefs.SetInt("OyundanGelindiMi",0);
		}
		else
		{
			// A normal start begins at login, and Back from settings also leads there.
			bulundugumuzPanel = Panel_Giris_Login;
		}
		
	}
	
	// Use this for initialization
	public void Start ()
	{
		// Writes 30750 only when no balance exists yet. Otherwise it stores the existing value
		// back unchanged, so later GetInt calls without a default read a real balance.
		PlayerPrefs.SetInt("Miktar_Para",PlayerPrefs.GetInt("Miktar_Para",30750));
		// Needs an object tagged "SesMerkezi" in the scene; the upgrade buttons play their
		// feedback sounds through this reference.
		kod_SesMerkezi = GameObject.FindGameObjectWithTag("SesMerkezi").GetComponent<Kod_SesMerkezi>();
		// Runs in the background; internetVarMi stays false until it finishes.
		StartCoroutine(InternetKontrol());
	}
	
	public void OyunTipiSecim()
	{
		
	}
	
	public void Ayarlar()
	{
		NGUITools.SetActive(Panel_Giris_Login, false);
		PaneleGit(Panel_Ayarlar);
	}
	
	public void Market()
	{
		// Refreshes the balance label each time the market opens, so purchases made elsewhere show
		// up.
		lbl_paraMiktari_market.text = PlayerPrefs.GetInt("Miktar_Para").ToString();
		PaneleGit(Panel_Market);
	}
	
	public void Hakkinda()
	{
		PaneleGit(Panel_Hakkinda);
	}
	
	public void Cikis()
	{
		Application.Quit();
	}
	
	public void Buton_Twitter()
	{
		Application.OpenURL("http://www.twitter.com/examplestudio");
	}
	
	public void Buton_Facebook()
	{
		Application.OpenURL("http://www.facebook.com/examplestudiopage");
	}
	
	/// <summary>
	/// Looks the sound component up again instead of using the cached field, so it also works if
	/// called before Start.
	/// </summary>
	public void Buton_SesMuzikGuncelle()
	{
        GameObject.FindGameObjectWithTag("SesMerkezi").GetComponent<Kod_SesMerkezi>().SesAyarlariniGuncelle();
	}
	
	public void Buton_Market_YerliArabaPaketi()
	{
	}
	
	public void Buton_Market_TumArabalariAc()
	{
	}
	
	public void Buton_Market_TumBolumleriAc()
	{
	}
	
	public void Buton_Market_Restore()
	{
	}
	
	public void Buton_Market_DinarSatisi_1()
	{
	}
	
	public void Buton_Market_DinarSatisi_2()
	{
	}
	
	public void Buton_Market_2X_Satisi()
	{
	}
	
	public void Buton_Market_KesifAc()
	{
	}
	
	/// <summary>
	/// The UrunBilgisi_N handlers all fill the same popup with a sprite, title, text and price, and
	/// set secilenUrunNo, which the sale button later dispatches on.
	/// </summary>
	public void Buton_Market_UrunBilgisi_1()
	{
		urunBilgisiAcikMi = true ;
		secilenUrunNo = 1 ;
		
		spt_urunBilgi_resmi.spriteName = "Harita3iyi" ;
		spt_urunBilgi_resmi.MarkAsChanged();
		lbl_urunBilgi_baslik.text = "Dinar Kesesi" ;
		lbl_urunBilgi_yazisi.text = "Buraya \n 5 \n satır \n bilgi \n yazılabilir" ;
		lbl_urunBilgi_paraMiktari.text = "$ 0.99" ;
		
		NGUITools.SetActive(Panel_UrunBilgisi, true);
	}
	
	public void Buton_Market_UrunBilgisi_2()
	{
		urunBilgisiAcikMi = true ;
		secilenUrunNo = 2 ;
		
		spt_urunBilgi_resmi.spriteName = "Harita3iyi" ;
		spt_urunBilgi_resmi.MarkAsChanged();
		lbl_urunBilgi_baslik.text = "Dinar Paketi" ;
		lbl_urunBilgi_yazisi.text = "Buraya \n 5 \n satır \n bilgi \n yazılabilir" ;
		lbl_urunBilgi_paraMiktari.text = "$ 1.99" ;
		
		NGUITools.SetActive(Panel_UrunBilgisi, true);
	}
	
	public void Buton_Market_UrunBilgisi_3()
	{
		urunBilgisiAcikMi = true ;
		secilenUrunNo = 3 ;
		
		spt_urunBilgi_resmi.spriteName = "Harita3iyi" ;
		spt_urunBilgi_resmi.MarkAsChanged();
		lbl_urunBilgi_baslik.text = "Dinar Kazanı" ;
		lbl_urunBilgi_yazisi.text = "Buraya \n 5 \n satır \n bilgi \n yazılabilir" ;
		lbl_urunBilgi_paraMiktari.text = "$ 3.99" ;
		
		NGUITools.SetActive(Panel_UrunBilgisi, true);
	}
	
	public void Buton_Market_UrunBilgisi_4()
	{
		urunBilgisiAcikMi = true ;
		secilenUrunNo = 4 ;
		
		spt_urunBilgi_resmi.spriteName = "Harita3iyi" ;
		spt_urunBilgi_resmi.MarkAsChanged();
		lbl_urunBilgi_baslik.text = "Dinar Varili" ;
		lbl_urunBilgi_yazisi.text = "Buraya \n 5 \n satır \n bilgi \n yazılabilir" ;
		lbl_urunBilgi_paraMiktari.text = "$ 5.99" ;
		
		NGUITools.SetActive(Panel_UrunBilgisi, true);
	}
	
	public void Buton_Market_UrunBilgisi_5()
	{
		urunBilgisiAcikMi = true ;
		secilenUrunNo = 5 ;
		
		spt_urunBilgi_resmi.spriteName = "Harita3iyi" ;
		spt_urunBilgi_resmi.MarkAsChanged();
		lbl_urunBilgi_baslik.text = "Dinar Sandığı" ;
		lbl_urunBilgi_yazisi.text = "Buraya \n 5 \n satır \n bilgi \n yazılabilir" ;
		lbl_urunBilgi_paraMiktari.text = "$ 9.99" ;
		
		NGUITools.SetActive(Panel_UrunBilgisi, true);
	}
	
	public void Buton_Market_UrunBilgisi_6()
	{
		urunBilgisiAcikMi = true ;
		secilenUrunNo = 5 ;
		
		spt_urunBilgi_resmi.spriteName = "Harita3iyi" ;
		spt_urunBilgi_resmi.MarkAsChanged();
		lbl_urunBilgi_baslik.text = "2X Katlayıcı" ;
		lbl_urunBilgi_yazisi.text = "Buraya \n 5 \n satır \n bilgi \n yazılabilir" ;
		lbl_urunBilgi_paraMiktari.text = "$ 0.99" ;
		
		NGUITools.SetActive(Panel_UrunBilgisi, true);
	}
	
	public void Buton_Market_UrunBilgisi_7()
	{
		urunBilgisiAcikMi = true ;
		secilenUrunNo = 5 ;
		
		spt_urunBilgi_resmi.spriteName = "Harita3iyi" ;
		spt_urunBilgi_resmi.MarkAsChanged();
		lbl_urunBilgi_baslik.text = "Aç Tüm Arabaları" ;
		lbl_urunBilgi_yazisi.text = "Buraya \n 5 \n satır \n bilgi \n yazılabilir" ;
		lbl_urunBilgi_paraMiktari.text = "$ 3.99" ;
		
		NGUITools.SetActive(Panel_UrunBilgisi, true);
	}
	
	public void Buton_Market_UrunBilgisi_8()
	{
		urunBilgisiAcikMi = true ;
		secilenUrunNo = 5 ;
		
		spt_urunBilgi_resmi.spriteName = "Harita3iyi" ;
		spt_urunBilgi_resmi.MarkAsChanged();
		lbl_urunBilgi_baslik.text = "Aç Tüm Bölümleri" ;
		lbl_urunBilgi_yazisi.text = "Buraya \n 5 \n satır \n bilgi \n yazılabilir" ;
		lbl_urunBilgi_paraMiktari.text = "$ 3.99" ;
		
		NGUITools.SetActive(Panel_UrunBilgisi, true);
	}
	
	/// <summary>
	/// Closes the popup but leaves secilenUrunNo as it was.
	/// </summary>
	public void Buton_Market_UrunBilgisi_Kapat()
	{
		urunBilgisiAcikMi = false ;
		NGUITools.SetActive(Panel_UrunBilgisi, false);
	}
	
	/// <summary>
	/// Maps the stored product number to a sale method. Any number outside 1 to 5 falls to the
	/// default case and does nothing.
	/// </summary>
	public void Buton_Market_UrunBilgisi_SatisButonu()
	{
		switch(secilenUrunNo)
		{
			case 1:
				Buton_Market_DinarSatisi_1();
				break ;
			case 2:
				Buton_Market_DinarSatisi_2();
				break ;
			case 3:
				Buton_Market_2X_Satisi();
				break ;
			case 4:
				Buton_Market_TumArabalariAc();
				break ;
			case 5:
				Buton_Market_TumBolumleriAc();
				break ;
			
			default :
				break;
		}
	}
	
	
	
	public void Serbest_Tipi_Secildi()
	{
		// The mode type is stored separately from the specific mode name kept under
		// "SecilenOyunTuru".
		PlayerPrefs.SetString("SecilenOyunTipi","Serbest");
		PaneleGit(Panel_SerbestTuruSecim);
	}
	
	public void Yaris_Tipi_Secildi()
	{
		PlayerPrefs.SetString("SecilenOyunTipi","Yaris");
		
		// Once a region has been chosen before, the map opens already zoomed on that region
		// instead of showing the general map.
		if(PlayerPrefs.HasKey("SonSecilenYarisTuru"))
		{
			HaritaEkraniniDuzenle();
		}
		
		PaneleGit(Panel_YarisTuruSecim);
		NGUITools.SetActive(altMenuBilgilendirme, true);
	}
	
	public void Arabayla_Turu_Secildi()
	{
		// Free driving uses fixed game number 501 with no AI, a multiplier of 1 and target
		// building 0. This overwrites values left over from an earlier race.
		PlayerPrefs.SetInt("SecilenOyunNo",501);
		PlayerPrefs.SetString("SecilenOyunTuru","Arabayla");
		PlayerPrefs.SetInt("Secilen_yapayZekaSayisi",0);
		PlayerPrefs.SetString("Secilen_yapayZekaTumNumaralar","0");
		PlayerPrefs.SetFloat("Secilen_yapayZekaGucCarpanlari",1f);
		PlayerPrefs.SetInt("Secilen_hedefBinaNo",0);
		// Must be set before AracSecimEkraniniDuzenle, because that method uses it to choose the
		// vehicle list and anchor material.
		helikopterleMiYarisilacak = false ;
		AracSecimEkraniniDuzenle();
		aracSecmeyeSerbesttenGelindiMi = true ;
		PaneleGit(Panel_OynanacakAracSecim);
		
		VehicleParent _vp = ekrandakiArac.GetComponent<VehicleParent>();
		
		// Reads the preview that AracSecimEkraniniDuzenle has just spawned and hides the lock if
		// that car was bought.
		if(PlayerPrefs.GetInt("AlindiMi_"+_vp.arabaIsmi,0)==1)
		{
			NGUITools.SetActive(spt_buton_aracKilit.gameObject, false);
		}
	}
	
	public void Helikopterle_Turu_Secildi()
	{
		// Helicopter free mode uses game number 601 with the same reset AI and target values as
		// the car version.
		PlayerPrefs.SetInt("SecilenOyunNo",601);
		PlayerPrefs.SetString("SecilenOyunTuru","Helikopterle");
		PlayerPrefs.SetInt("Secilen_yapayZekaSayisi",0);
		PlayerPrefs.SetString("Secilen_yapayZekaTumNumaralar","0");
		PlayerPrefs.SetFloat("Secilen_yapayZekaGucCarpanlari",1f);
		PlayerPrefs.SetInt("Secilen_hedefBinaNo",0);
		// Set before AracSecimEkraniniDuzenle so that the helicopter list and material are used.
		helikopterleMiYarisilacak = true ;
		AracSecimEkraniniDuzenle();
		aracSecmeyeSerbesttenGelindiMi = true ;
		PaneleGit(Panel_OynanacakAracSecim);
		
		//helikoptere girilince yapılacak işlemler
		NGUITools.SetActive(aracSecim_OzellikAna, false);
	}
	
	
	
	/// <summary>
	/// Closes the zoomed map and opens vehicle selection, marked as coming from the race map so
	/// that Back returns to the map.
	/// </summary>
	public void Buton_HaritaBolumTamam()
	{
		haritayaYaklasildiMi = false ;
		NGUITools.SetActive(Panel_HaritaYaklasma, false);
		AracSecimEkraniniDuzenle();
		aracSecmeyeSerbesttenGelindiMi = false ;
		PaneleGit(Panel_OynanacakAracSecim);
	}
	
	/// <summary>
	/// Leaves the zoomed map: resets the route sprite, hides the info bar, brings back the region
	/// buttons, and hides the buttons of the region saved under "SonSecilenYarisTuru" (0 if none is
	/// saved).
	/// </summary>
	public void Buton_HaritaBolumNaatamam()
	{
		haritayaYaklasildiMi = false ;
		spt_guzergah.spriteName = "BinaBulma_0" ;
		spt_guzergah.MarkAsChanged() ;
		
		NGUITools.SetActive(altMenuBilgilendirme, false);
		NGUITools.SetActive(altMenuButonlari, true);
		foreach(Transform child in yarisGruplanmisButonlar[PlayerPrefs.GetInt("SonSecilenYarisTuru",0)].transform)
		{
			child.gameObject.SetActive(false);
		}
		NGUITools.SetActive(Panel_HaritaYaklasma, false);
		
		spt_haritaBuyuk.spriteName = "haritaa_genel" ;
	}
	
	/// <summary>
	/// Stores every race parameter under "Secilen…" keys for the game scene to read after loading,
	/// then goes on to vehicle selection.
	/// </summary>
	public void Buton_OyunNo(int oyunNumarasi, string oyunTuru, string oyunBolgesi, int yapayZekaSayisi, string yapayZekaTumNumaralar, float yapayZekaGucCarpanlari, int hedefBinaNo, float sayacUstSayisi, int gununHangiVakti, int havaNasil, string hedefBinaIsmi, int odul,int KNsayisi, int TURsayisi, int nitroSayisi, int elFreniSayisi, int yolUzunlugu, int kaymaSayisi)
	{
		PlayerPrefs.SetInt("SecilenOyunNo",oyunNumarasi);
		PlayerPrefs.SetString("SecilenOyunTuru",oyunTuru);
		PlayerPrefs.SetString("SecilenOyunBolgesi",oyunBolgesi);
		PlayerPrefs.SetInt("Secilen_yapayZekaSayisi",yapayZekaSayisi);
		PlayerPrefs.SetString("Secilen_yapayZekaTumNumaralar",yapayZekaTumNumaralar);
		PlayerPrefs.SetFloat("Secilen_yapayZekaGucCarpanlari",yapayZekaGucCarpanlari);
		PlayerPrefs.SetInt("Secilen_hedefBinaNo",hedefBinaNo);
		PlayerPrefs.SetFloat("Secilen_sayacUstSayisi",sayacUstSayisi);
		PlayerPrefs.SetInt("Secilen_gunVakti",gununHangiVakti);
		PlayerPrefs.SetInt("Secilen_havaDurumu",havaNasil);
		PlayerPrefs.SetInt("Secilen_TURsayisi",TURsayisi);
		PlayerPrefs.SetInt("Secilen_bolumOdulu",odul);
		PlayerPrefs.SetInt("Secilen_nitroSayisi",nitroSayisi);
		PlayerPrefs.SetInt("Secilen_elFreniSayisi",elFreniSayisi);
		PlayerPrefs.SetInt("Secilen_kaymaSayisi",kaymaSayisi);
		
		// This path always races with cars, so the car list is used in the next step.
		helikopterleMiYarisilacak = false ;
		
		//bir üstteki aksiyon alanındaki text değişicek
		lbl_altMenu_OyunTuru.text = oyunBolgesi + " " + oyunNumarasi.ToString();
		
		Buton_HaritaBolumTamam();
	}
	
	/// <summary>
	/// Each region handler follows the same order: save its index (Marmara is 0), swap the map
	/// sprite, hide every region's button group, show only its own group and that group's children,
	/// then open the zoomed map with the info bar.
	/// </summary>
	public void Marmara_Secildi()
	{
		PlayerPrefs.SetInt("SonSecilenYarisTuru",0);
		
		spt_haritaBuyuk.spriteName = "haritaa_marmara" ;
		
		// Hiding every group first ensures that only one region's buttons stay visible, even when
		// switching directly between regions.
		foreach(GameObject go in yarisGruplanmisButonlar)
		{
			NGUITools.SetActive(go, false);
		}
		NGUITools.SetActive(yarisGruplanmisButonlar[0], true);
		foreach(Transform child in yarisGruplanmisButonlar[0].transform)
		{
			if(child != yarisGruplanmisButonlar[0].transform)
			{
				child.gameObject.SetActive(true);
			}
		}
		
		//bir üstteki aksiyon alanındaki text değişicek
		bolgeAdi = "Marmara" ;
		lbl_altMenu_OyunTuru.text = bolgeAdi;
		
		NGUITools.SetActive(altMenuButonlari, false);
		haritayaYaklasildiMi = true ;
		NGUITools.SetActive(Panel_HaritaYaklasma, true);
		
		NGUITools.SetActive(altMenuBilgilendirme, true);
	}
	
	/// <summary>
	/// Same pattern with index 1; HaritaEkraniniDuzenle maps 1 back to this method.
	/// </summary>
	public void Ege_Secildi()
	{
		PlayerPrefs.SetInt("SonSecilenYarisTuru",1);
		
		spt_haritaBuyuk.spriteName = "haritaa_ege" ;
		
		foreach(GameObject go in yarisGruplanmisButonlar)
		{
			NGUITools.SetActive(go, false);
		}
		NGUITools.SetActive(yarisGruplanmisButonlar[1], true);
		foreach(Transform child in yarisGruplanmisButonlar[1].transform)
		{
			if(child != yarisGruplanmisButonlar[1].transform)
			{
				child.gameObject.SetActive(true);
			}
		}
		
		//bir üstteki aksiyon alanındaki text değişicek
		bolgeAdi = "Ege" ;
		lbl_altMenu_OyunTuru.text = bolgeAdi;
		
		NGUITools.SetActive(altMenuButonlari, false);
		haritayaYaklasildiMi = true ;
		NGUITools.SetActive(Panel_HaritaYaklasma, true);
		
		NGUITools.SetActive(altMenuBilgilendirme, true);
	}
	
	/// <summary>
	/// Same pattern with index 2.
	/// </summary>
	public void Karadeniz_Secildi()
	{
		PlayerPrefs.SetInt("SonSecilenYarisTuru",2);
		
		spt_haritaBuyuk.spriteName = "haritaa_karadeniz" ;
		
		foreach(GameObject go in yarisGruplanmisButonlar)
		{
			NGUITools.SetActive(go, false);
		}
		NGUITools.SetActive(yarisGruplanmisButonlar[2], true);
		foreach(Transform child in yarisGruplanmisButonlar[2].transform)
		{
			if(child != yarisGruplanmisButonlar[2].transform)
			{
				child.gameObject.SetActive(true);
			}
		}
		
		//bir üstteki aksiyon alanındaki text değişicek
		bolgeAdi = "Karadeniz" ;
		lbl_altMenu_OyunTuru.text = bolgeAdi;
		
		NGUITools.SetActive(altMenuButonlari, false);
		haritayaYaklasildiMi = true ;
		NGUITools.SetActive(Panel_HaritaYaklasma, true);
		
		NGUITools.SetActive(altMenuBilgilendirme, true);
	}
	
	/// <summary>
	/// Same pattern with index 3. The displayed name contains Turkish characters, which the label
	/// has to render.
	/// </summary>
	public void IcAnadolu_Secildi()
	{
		PlayerPrefs.SetInt("SonSecilenYarisTuru",3);
		
		spt_haritaBuyuk.spriteName = "haritaa_icAnadolu" ;
		
		foreach(GameObject go in yarisGruplanmisButonlar)
		{
			NGUITools.SetActive(go, false);
		}
		NGUITools.SetActive(yarisGruplanmisButonlar[3], true);
		foreach(Transform child in yarisGruplanmisButonlar[3].transform)
		{
			if(child != yarisGruplanmisButonlar[3].transform)
			{
				child.gameObject.SetActive(true);
			}
		}
		
		//bir üstteki aksiyon alanındaki text değişicek
		bolgeAdi = "İç Anadolu" ;
		lbl_altMenu_OyunTuru.text = bolgeAdi;
		
		NGUITools.SetActive(altMenuButonlari, false);
		haritayaYaklasildiMi = true ;
		NGUITools.SetActive(Panel_HaritaYaklasma, true);
		
		NGUITools.SetActive(altMenuBilgilendirme, true);
	}
	
	/// <summary>
	/// Same pattern with index 4.
	/// </summary>
	public void Akdeniz_Secildi()
	{
		PlayerPrefs.SetInt("SonSecilenYarisTuru",4);
		
		spt_haritaBuyuk.spriteName = "haritaa_akdeniz" ;
		
		foreach(GameObject go in yarisGruplanmisButonlar)
		{
			NGUITools.SetActive(go, false);
		}
		NGUITools.SetActive(yarisGruplanmisButonlar[4], true);
		foreach(Transform child in yarisGruplanmisButonlar[4].transform)
		{
			if(child != yarisGruplanmisButonlar[4].transform)
			{
				child.gameObject.SetActive(true);
			}
		}
		
		//bir üstteki aksiyon alanındaki text değişicek
		bolgeAdi = "Akdeniz" ;
		lbl_altMenu_OyunTuru.text = bolgeAdi;
		
		NGUITools.SetActive(altMenuButonlari, false);
		haritayaYaklasildiMi = true ;
		NGUITools.SetActive(Panel_HaritaYaklasma, true);
		
		NGUITools.SetActive(altMenuBilgilendirme, true);
	}
	
	/// <summary>
	/// Same pattern with index 5.
	/// </summary>
	public void DoguAnadolu_Secildi()
	{
		PlayerPrefs.SetInt("SonSecilenYarisTuru",5);
		
		spt_haritaBuyuk.spriteName = "haritaa_doguAnadolu" ;
		
		foreach(GameObject go in yarisGruplanmisButonlar)
		{
			NGUITools.SetActive(go, false);
		}
		NGUITools.SetActive(yarisGruplanmisButonlar[5], true);
		foreach(Transform child in yarisGruplanmisButonlar[5].transform)
		{
			if(child != yarisGruplanmisButonlar[5].transform)
			{
				child.gameObject.SetActive(true);
			}
		}
		
		//bir üstteki aksiyon alanındaki text değişicek
		bolgeAdi = "Doğu Anadolu" ;
		lbl_altMenu_OyunTuru.text = bolgeAdi;
		
		NGUITools.SetActive(altMenuButonlari, false);
		haritayaYaklasildiMi = true ;
		NGUITools.SetActive(Panel_HaritaYaklasma, true);
		
		NGUITools.SetActive(altMenuBilgilendirme, true);
	}
	
	/// <summary>
	/// Same pattern with index 6, the last valid region index.
	/// </summary>
	public void GuneyDoguAnadolu_Secildi()
	{
		PlayerPrefs.SetInt("SonSecilenYarisTuru",6);
		
		spt_haritaBuyuk.spriteName = "haritaa_guneyDoguAnadolu" ;
		
		foreach(GameObject go in yarisGruplanmisButonlar)
		{
			NGUITools.SetActive(go, false);
		}
		NGUITools.SetActive(yarisGruplanmisButonlar[6], true);
		foreach(Transform child in yarisGruplanmisButonlar[6].transform)
		{
			if(child != yarisGruplanmisButonlar[6].transform)
			{
				child.gameObject.SetActive(true);
			}
		}
		
		//bir üstteki aksiyon alanındaki text değişicek
		bolgeAdi = "Güney Doğu Anadolu" ;
		lbl_altMenu_OyunTuru.text = bolgeAdi;
		
		NGUITools.SetActive(altMenuButonlari, false);
		haritayaYaklasildiMi = true ;
		NGUITools.SetActive(Panel_HaritaYaklasma, true);
		
		NGUITools.SetActive(altMenuBilgilendirme, true);
	}
	
	
	/// <summary>
	/// Starts a race only if the previewed vehicle can be raced. It clears the selection-screen
	/// flag, saves the vehicle index, hides the preview, shows the loading panel and loads the
	/// scene named under "SecilenOyunBolgesi".
	/// </summary>
	public void AraciSectimYarisiBaslat()
	{
		if(helikopterleMiYarisilacak)
		{
			if(helikopterleYarisilabilirMi)
			{
				PlayerPrefs.SetInt("arabaSecimEkraniAktifMi",0);
				PlayerPrefs.SetInt("SecilenAracNumarasi",ekrandakiAracinIndeksi);
				aracSabitlemeNoktasi.gameObject.SetActive(false);
				PaneleGit(Panel_OyunYukleniyor);
				// Free-mode paths do not write "SecilenOyunBolgesi", so the last stored region is
				// used, or "Marmara" if none was ever stored. The helicopter branch loads
				// synchronously.
				Application.LoadLevel(PlayerPrefs.GetString("SecilenOyunBolgesi","Marmara"));
			}
			else
			{
				//kilidi açılmamış arabayla giriş yapılmak istdi...
			}
		}
		else
		{
			if(arabaylaYarisilabilirMi)
			{
				PlayerPrefs.SetInt("arabaSecimEkraniAktifMi",0);
				PlayerPrefs.SetInt("SecilenAracNumarasi",ekrandakiAracinIndeksi);
				aracSabitlemeNoktasi.gameObject.SetActive(false) ;
				PaneleGit(Panel_OyunYukleniyor);
				// Writes the default language only when no language has been stored yet.
				PlayerPrefs.SetString("DilTuruAyari", PlayerPrefs.GetString("DilTuruAyari", "Türkce"));
				// The car branch loads the scene asynchronously, so the loading panel stays
				// visible while it loads.
				Application.LoadLevelAsync(PlayerPrefs.GetString("SecilenOyunBolgesi","Marmara"));
			}
			else
			{
				//kilidi açılmamış arabayla giriş yapılmak istdi...
			}
		}
	}
	
	/// <summary>
	/// Buys the previewed vehicle when the balance covers its price. For example, a balance of
	/// 30750 and a price of 20000 leave 10750, set "AlindiMi_&lt;name&gt;" to 1, hide the lock and
	/// allow racing. If the balance is too low, nothing happens.
	/// </summary>
	public void Buton_AracKilit()
	{
		if(helikopterleMiYarisilacak)
		{
			if(helikopterleYarisilabilirMi == false)
			{
				int _butce = PlayerPrefs.GetInt("Miktar_Para");
				Kod_Helikopter _heli = ekrandakiArac.GetComponent<Kod_Helikopter>();
			
				if(_butce >= _heli.helikopterFiyati)
				{
					PlayerPrefs.SetInt("Miktar_Para",_butce-_heli.helikopterFiyati)  ;
					PlayerPrefs.SetInt("AlindiMi_"+_heli.helikopterIsmi,1);
					NGUITools.SetActive(spt_buton_aracKilit.gameObject, false);
					lbl_aracFiyati_aracSecim.text = " " ;
					lbl_paraMiktari_aracSecim.text = PlayerPrefs.GetInt("Miktar_Para",0).ToString() ;
					helikopterleYarisilabilirMi = true ;
				}
				else
				{
				}
			}
		}
		else
		{
			if(arabaylaYarisilabilirMi == false)
			{
				int _butce = PlayerPrefs.GetInt("Miktar_Para");
				VehicleParent _vp = ekrandakiArac.GetComponent<VehicleParent>();
			
				if(_butce >= _vp.arabaFiyati)
				{
					PlayerPrefs.SetInt("Miktar_Para",_butce-_vp.arabaFiyati);
					PlayerPrefs.SetInt("AlindiMi_"+_vp.arabaIsmi,1);
					NGUITools.SetActive(spt_buton_aracKilit.gameObject, false);
					lbl_aracFiyati_aracSecim.text = " " ;
					lbl_paraMiktari_aracSecim.text = PlayerPrefs.GetInt("Miktar_Para",0).ToString() ;
					arabaylaYarisilabilirMi = true ;
				}
				else
				{
				}
			}
		}
	}
	
	/// <summary>
	/// Steps forward through the current list and wraps from the last vehicle to the first.
	/// </summary>
	public void ilerdekiArac()
	{
		AraciEkranaGetir(1,0);
	}
	
	/// <summary>
	/// Steps backward and wraps from the first vehicle to the last.
	/// </summary>
	public void geridekiArac()
	{
		AraciEkranaGetir(2,0);
	}
	
	/// <summary>
	/// The speed level is stored per car as a string under "ozellik_hiz_&lt;car name&gt;", starting
	/// at "1". Upgrading from level L costs 500·2^(L−1), so level 1 costs 500 and level 5 costs
	/// 8000, and level 6 is the maximum.
	/// </summary>
	public void Buton_OzellikArtir_Hiz()
	{
		string _aAdi = ekrandakiArac.GetComponent<VehicleParent>().arabaIsmi;
		string _ozellikSeviyesi = PlayerPrefs.GetString("ozellik_hiz_"+_aAdi,"1");
		int _seviye ;
		// If parsing fails, _seviye is 0, which gives a price of 500·2^−1 = 250.
		int.TryParse(_ozellikSeviyesi,out _seviye) ;
		if(_seviye < 6)
		{
			int _fiyat = (int)(500*Mathf.Pow(2,_seviye-1)); 
			
			// The balance must be strictly greater than the price; a price equal to the balance is
			// refused and plays the failure sound (1).
			if(_fiyat < PlayerPrefs.GetInt("Miktar_Para")) //özelliğin kendi değerleri, bunlarla değiştirilebilir
			{
				PlayerPrefs.SetString("ozellik_hiz_"+_aAdi,(_seviye+1).ToString());
				PlayerPrefs.SetInt("Miktar_Para",PlayerPrefs.GetInt("Miktar_Para")-_fiyat);
				lbl_paraMiktari_aracSecim.text = PlayerPrefs.GetInt("Miktar_Para",0).ToString() ;
				//bar'ı arttır
				sld_arac_hiz.value = (_seviye+1)*0.166666666f;
				// Shows the price of the next step. After going from level 2 to level 3 it shows
				// 500·2^2 = 2000.
				lbl_ozArttir_hiz.text = (500*Mathf.Pow(2,_seviye+1-1)).ToString();
				kod_SesMerkezi.IstenenSesiCalistir(0);
			}
			else
			{
				kod_SesMerkezi.IstenenSesiCalistir(1);
			}
		}
		else
		{
			kod_SesMerkezi.IstenenSesiCalistir(1);
		}
	}
	
	/// <summary>
	/// Same price and level rules as the speed upgrade, stored under "ozellik_guc_&lt;car
	/// name&gt;".
	/// </summary>
	public void Buton_OzellikArtir_Guc()
	{
		string _aAdi = ekrandakiArac.GetComponent<VehicleParent>().arabaIsmi;
		string _ozellikSeviyesi = PlayerPrefs.GetString("ozellik_guc_"+_aAdi,"1");
		int _seviye ;
		int.TryParse(_ozellikSeviyesi,out _seviye) ;
		if(_seviye < 6)
		{
			int _fiyat = (int)(500*Mathf.Pow(2,_seviye-1)); 
			
			if(_fiyat < PlayerPrefs.GetInt("Miktar_Para")) //özelliğin kendi değerleri, bunlarla değiştirilebilir
			{
				PlayerPrefs.SetString("ozellik_guc_"+_aAdi,(_seviye+1).ToString());
				PlayerPrefs.SetInt("Miktar_Para",PlayerPrefs.GetInt("Miktar_Para")-_fiyat);
				lbl_paraMiktari_aracSecim.text = PlayerPrefs.GetInt("Miktar_Para",0).ToString() ;
				//bar'ı arttır
				sld_arac_guc.value = (_seviye+1)*0.166666666f;
				lbl_ozArttir_guc.text = (500*Mathf.Pow(2,_seviye+1-1)).ToString();
				kod_SesMerkezi.IstenenSesiCalistir(0);
			}
			else
			{
				kod_SesMerkezi.IstenenSesiCalistir(1);
			}
		}
		else
		{
			kod_SesMerkezi.IstenenSesiCalistir(1);
		}
	}
	
	/// <summary>
	/// Same rules again, stored under "ozellik_donus_&lt;car name&gt;".
	/// </summary>
	public void Buton_OzellikArtir_Donus()
	{
		string _aAdi = ekrandakiArac.GetComponent<VehicleParent>().arabaIsmi;
		string _ozellikSeviyesi = PlayerPrefs.GetString("ozellik_donus_"+_aAdi,"1");
		int _seviye ;
		int.TryParse(_ozellikSeviyesi,out _seviye) ;
		if(_seviye < 6)
		{
			int _fiyat = (int)(500*Mathf.Pow(2,_seviye-1)); 
			
			if(_fiyat < PlayerPrefs.GetInt("Miktar_Para")) //özelliğin kendi değerleri, bunlarla değiştirilebilir
			{
				PlayerPrefs.SetString("ozellik_donus_"+_aAdi,(_seviye+1).ToString());
				PlayerPrefs.SetInt("Miktar_Para",PlayerPrefs.GetInt("Miktar_Para")-_fiyat);
				lbl_paraMiktari_aracSecim.text = PlayerPrefs.GetInt("Miktar_Para",0).ToString() ;
				//bar'ı arttır
				sld_arac_donus.value = (_seviye+1)*0.166666666f;
				lbl_ozArttir_donus.text = (500*Mathf.Pow(2,_seviye+1-1)).ToString();
				kod_SesMerkezi.IstenenSesiCalistir(0);
			}
			else
			{
				kod_SesMerkezi.IstenenSesiCalistir(1);
			}
		}
		else
		{
			kod_SesMerkezi.IstenenSesiCalistir(1);
		}
	}
	
	
	
	/// <summary>
	/// Hides the current panel, shows the target and records it, so exactly one tracked panel is
	/// active after each call.
	/// </summary>
	public void PaneleGit(GameObject gidilecekPanel)
	{
		NGUITools.SetActive(bulundugumuzPanel, false) ;
		NGUITools.SetActive(gidilecekPanel, true) ;
		bulundugumuzPanel = gidilecekPanel ;
	}
	
	/// <summary>
	/// Chooses the Back target from the GameObject name of the current panel, so panel names in the
	/// scene must match these strings exactly.
	/// </summary>
	public void PaneldenGeriGel()
	{
        // An interstitial ad is requested on every Back press, before the panels change.
        ReklamScript.InsterstitialGoster();
		switch(bulundugumuzPanel.name)
		{
			case "Panel_Ayarlar" :
				gidilecekPanel = Panel_Giris_Login ; 
				break;
			case "Panel_Hakkinda" :
				gidilecekPanel = Panel_AnaMenu; 
				break;
			case "Panel_Market" :
				gidilecekPanel = Panel_AnaMenu;
				// Closes the product popup as well, so it does not stay open over the main menu.
				NGUITools.SetActive(Panel_UrunBilgisi, false);
				break;
			case "Panel_OyunTipiSecim" :
				gidilecekPanel = Panel_AnaMenu;
				break;
			case "Panel_SerbestTuruSecim" :
				gidilecekPanel = Panel_OyunTipiSecim;
				break;
			case "Panel_Harita YarisTuru Secim" :
				gidilecekPanel = Panel_Giris_Login;
				break;
			case "Panel_OynanacakAracSecim" :
				// Both branches hide the preview anchor. Back from free mode restores the property
				// panel that helicopter mode hid, while Back from the race route reopens the
				// zoomed map.
				if(aracSecmeyeSerbesttenGelindiMi)
				{
					aracSabitlemeNoktasi.gameObject.SetActive(false);
					gidilecekPanel = Panel_SerbestTuruSecim;
					NGUITools.SetActive(aracSecim_OzellikAna, true);
				}
				else
				{
					aracSabitlemeNoktasi.gameObject.SetActive(false);
					NGUITools.SetActive(altMenuButonlari, false);
					haritayaYaklasildiMi = true ;
					NGUITools.SetActive(Panel_HaritaYaklasma, true);
					gidilecekPanel = Panel_YarisTuruSecim;
				}
				break;
			// For any other panel name, gidilecekPanel keeps whatever value it had before, and
			// that panel is shown.
			default :
				break ;
		}
		NGUITools.SetActive(bulundugumuzPanel, false) ;
		NGUITools.SetActive(gidilecekPanel, true) ;
		bulundugumuzPanel = gidilecekPanel ;
	}
	
	/// <summary>
	/// Maps the saved region index 0 to 6 to its handler, which redraws the zoomed map. Any other
	/// value does nothing.
	/// </summary>
	public void HaritaEkraniniDuzenle()
	{
		switch(PlayerPrefs.GetInt("SonSecilenYarisTuru",0))
		{
			case 0:
				Marmara_Secildi();
				break;
			case 1:
				Ege_Secildi();
				break;
			case 2:
				Karadeniz_Secildi();
				break;
			case 3:
				IcAnadolu_Secildi();
				break;
			case 4:
				Akdeniz_Secildi();
				break;
			case 5:
				DoguAnadolu_Secildi();
				break;
			case 6:
				GuneyDoguAnadolu_Secildi();
				break;
					
			default:
				break;
		}
	}
	
	public void AracSecimEkraniniDuzenle()
	{
		// The flag tells other code that the selection screen is open; AraciSectimYarisiBaslat
		// resets it to 0.
		PlayerPrefs.SetInt("arabaSecimEkraniAktifMi",1);
		// The main camera's orthographic size is fixed at 4 while the preview is shown.
		Camera.main.orthographicSize = 4f;
		aracSabitlemeNoktasi.gameObject.SetActive(true);
		
		if(helikopterleMiYarisilacak)
		{
			// Swaps the anchor material and list by vehicle type, then restores the last previewed
			// index saved for that type.
			aracSabitlemeNoktasi.transform.GetChild(0).GetChild(0).GetComponent<Renderer>().sharedMaterial = mat_sabitleme_heli;
			secilen_AracListesi = aracListesi_helikopterler ;
			AraciEkranaGetir(0,PlayerPrefs.GetInt("EnSonSecilenIndeks_Helikopter",0));
		}
		else
		{
			aracSabitlemeNoktasi.transform.GetChild(0).GetChild(0).GetComponent<Renderer>().sharedMaterial = mat_sabitleme_araba;
			secilen_AracListesi = aracListesi_arabalar ;
			AraciEkranaGetir(0,PlayerPrefs.GetInt("EnSonSecilenIndeks_Araba",0));
		}
	}
	
	/// <summary>
	/// Mode 0 jumps to aracIndeksi, and an index past the end falls back to 0. Mode 1 moves forward
	/// and mode 2 moves backward, both wrapping. With four vehicles, index 3 moving forward gives
	/// 0, and index 0 moving backward gives 3.
	/// </summary>
	public void AraciEkranaGetir(int dogrudanIleriGeri, int aracIndeksi)
	{
		if(ekrandakiArac != null)
		{
			// The old preview is destroyed first, so only one spawned vehicle sits on the anchor
			// at a time.
			Destroy(ekrandakiArac);
		}
		
		switch(dogrudanIleriGeri)
		{
			case 0:
				if(aracIndeksi > secilen_AracListesi.Count-1)
				{
					ekrandakiAracinIndeksi = 0 ;
				}
				else
				{
					ekrandakiAracinIndeksi = aracIndeksi ;
				}
				break;
			case 1:
				if(ekrandakiAracinIndeksi == secilen_AracListesi.Count-1)
				{
					ekrandakiAracinIndeksi = 0;
				}
				else
				{
					ekrandakiAracinIndeksi++;
				}
				break;
			case 2:
				if(ekrandakiAracinIndeksi == 0)
				{
					ekrandakiAracinIndeksi = secilen_AracListesi.Count-1;
				}
				else
				{
					ekrandakiAracinIndeksi--;
				}
				break;
			default :
				break ;
		}
		// The background sprite is chosen with the same index as the vehicle.
		aracSecimArkasi.spriteName = aracSecimArkalari[ekrandakiAracinIndeksi] ;
		// Spawns at the anchor's position and rotation and is parented to the anchor, so disabling
		// the anchor also hides the preview.
		ekrandakiArac = (GameObject)(Instantiate(secilen_AracListesi[ekrandakiAracinIndeksi], aracSabitlemeNoktasi.transform.position, aracSabitlemeNoktasi.transform.rotation));
		ekrandakiArac.transform.parent = aracSabitlemeNoktasi.transform ;
		
		if(!helikopterleMiYarisilacak)
		{
			// The index is saved per vehicle type so the next visit reopens the same vehicle.
			PlayerPrefs.SetInt("EnSonSecilenIndeks_Araba", ekrandakiAracinIndeksi);
			AracOzellikleriniDoldur() ;
		}
		else
		{
			PlayerPrefs.SetInt("EnSonSecilenIndeks_Helikopter", ekrandakiAracinIndeksi);
			HeliOzellikleriniDoldur() ;
		}
	}
	
	/// <summary>
	/// A car can be raced if it was bought or its price is 0. The gas button then uses the active
	/// sprite with its animation and the lock is hidden; otherwise the price is shown, the gas
	/// button is dimmed and the lock is shown.
	/// </summary>
	public void AracOzellikleriniDoldur()
	{
		VehicleParent _vp = ekrandakiArac.GetComponent<VehicleParent>();
		
		//arabayla yarışa uygun mu kontrol et
		lbl_aracAdi_aracSecim.text = _vp.arabaIsmi;
		
		if(PlayerPrefs.GetInt("AlindiMi_"+_vp.arabaIsmi,0)==1 || _vp.arabaFiyati == 0)
		{
			lbl_aracFiyati_aracSecim.text = " " ;
			arabaylaYarisilabilirMi = true ;
			NGUITools.SetActive(spt_buton_aracKilit.gameObject, false);
			spt_buton_basGaza.GetComponent<UIButton>().hoverSprite="basgaza_aktif 1" ;
			spt_buton_basGaza.spriteName = "basgaza_aktif 1" ;
			spt_buton_basGaza.MarkAsChanged();
			spt_buton_basGaza.GetComponent<Animator>().enabled = true ;
		}
		else
		{
			lbl_aracFiyati_aracSecim.text = _vp.arabaFiyati.ToString() ;
			arabaylaYarisilabilirMi = false ;
			spt_buton_basGaza.GetComponent<UIButton>().hoverSprite="basgaza_pasif 1" ;
			spt_buton_basGaza.spriteName = "basgaza_pasif 1" ;
			spt_buton_basGaza.MarkAsChanged();
			spt_buton_basGaza.GetComponent<Animator>().enabled = false ;
			NGUITools.SetActive(spt_buton_aracKilit.gameObject, true);
		}
		
		
	}
	
	/// <summary>
	/// A helicopter counts as raceable only through its "AlindiMi_&lt;name&gt;" flag. The gas
	/// button's sprite changes, but its animator is left untouched here.
	/// </summary>
	public void HeliOzellikleriniDoldur()
	{
		Kod_Helikopter _heli = ekrandakiArac.GetComponent<Kod_Helikopter>();
		
		//helikopterle yarışa uygun mu kontrol et
		lbl_aracAdi_aracSecim.text = _heli.helikopterIsmi;
		
		if(PlayerPrefs.GetInt("AlindiMi_"+_heli.helikopterIsmi,0)==1)
		{
			lbl_aracFiyati_aracSecim.text = " " ;
			helikopterleYarisilabilirMi = true ;
			NGUITools.SetActive(spt_buton_aracKilit.gameObject, false);
			spt_buton_basGaza.GetComponent<UIButton>().hoverSprite="basgaza_aktif 1" ;
			spt_buton_basGaza.spriteName = "basgaza_aktif 1" ;
		}
		else
		{
			lbl_aracFiyati_aracSecim.text = _heli.helikopterFiyati.ToString() ;
			helikopterleYarisilabilirMi = false ;
			spt_buton_basGaza.GetComponent<UIButton>().hoverSprite="basgaza_pasif 1" ;
			spt_buton_basGaza.spriteName = "basgaza_pasif 1" ;
			NGUITools.SetActive(spt_buton_aracKilit.gameObject, true);
		}
	}
	
	/// <summary>
	/// Sends survey data only when the connectivity check succeeded; otherwise it only writes a log
	/// message.
	/// </summary>
	public void VeriGonder()
	{
		if(internetVarMi)
		{
			StartCoroutine(VeriGonderSayici());
		}
		else
		{
			Debug.Log("internet yok, veri gönderilemedi");
		}
	}
	
	/// <summary>
	/// Downloads a small test file. Any request error counts as no internet, and the result is
	/// shown on the status label.
	/// </summary>
	public IEnumerator InternetKontrol()
	{
		WWW _www = new WWW("http://www.studio.example/test.txt");
		yield return _www ;
		if(_www.error != null)
		{
			lbl_genelDurum.text = "internet yok!" ;
			internetVarMi = false ;
		}
		else
		{
			lbl_genelDurum.text = "internet var" ;
			internetVarMi = true ;
		}
	}
	
	/// <summary>
	/// Posts a command field, the name, the age and one field per survey answer. The trimmed reply
	/// is then compared with "hata" and "basarili".
	/// </summary>
	public IEnumerator VeriGonderSayici()
	{
		WWWForm _form = new WWWForm();
		
		_form.AddField("komut","veriGonder");
		_form.AddField("Ad",anket_ad);
		_form.AddField("Yas",anket_yas);
		
		for(int i = 0;i<anket_soruSonuclari.Length;i++)
		{
			_form.AddField("soru"+(i+1).ToString(),anket_soruSonuclari[i]);
		}
		
		string _url = "http://www.game.example/secim_anket_giris.php" ;
		WWW _w = new WWW(_url,_form);
		lbl_genelDurum.text = "Veri gönderme bekleniyor...";
		yield return _w;
		if(_w.text.Trim() == "hata")
		{
			lbl_genelDurum.text = "hata var veri gönderme sayacında!";
		}
		else if(_w.text.Trim() == "basarili")
		{
			lbl_genelDurum.text = "Veri gönderme sayacı basarili";
			// A successful reply marks the survey as done in PlayerPrefs.
			PlayerPrefs.SetInt("anket_giris_tamamMi",1);
		}
		else
		{
			// Any other reply is shown as it came back, to help diagnose server output.
			lbl_genelDurum.text = "Veri gönderme: "+_w.text;
		}
	}
	
	/// <summary>
	/// Steps 1 to 4 hide the previous question, show the next one and set the progress bar to 0.4,
	/// 0.6, 0.8 and 1. Step 5 marks the survey complete and opens race mode. Later presses do
	/// nothing.
	/// </summary>
	public void Buton_AnketIleri()
	{
		anket_asamasi++;
		
		switch(anket_asamasi)
		{
			case 1:
				anket_Giris_Sorulari[anket_asamasi-1].SetActive(false);
				anket_Giris_Sorulari[anket_asamasi].SetActive(true);
				sld_anket_Tamamlanma.value = 0.4f;
				break ;
			case 2:
				anket_Giris_Sorulari[anket_asamasi-1].SetActive(false);
				anket_Giris_Sorulari[anket_asamasi].SetActive(true);
				sld_anket_Tamamlanma.value = 0.6f;
				break ;
			case 3:
				anket_Giris_Sorulari[anket_asamasi-1].SetActive(false);
				anket_Giris_Sorulari[anket_asamasi].SetActive(true);
				sld_anket_Tamamlanma.value = 0.8f;
				break ;
			case 4:
				anket_Giris_Sorulari[anket_asamasi-1].SetActive(false);
				anket_Giris_Sorulari[anket_asamasi].SetActive(true);
				// On the last question the forward button is relabelled as the finish button.
				lbl_btnAnketIleri.text = "Tamam";
				sld_anket_Tamamlanma.value = 1f;
				break ;
			case 5:
				PlayerPrefs.SetInt("anket_giris_tamamMi",1);
				NGUITools.SetActive(Panel_Anket_Giris,false);
				Yaris_Tipi_Secildi();
				break ;
			default :
				break ;
		}
	}
	
	public void Buton_Login_Face()
	{
	}
	
	public void Buton_Login_Misafir()
	{
		// A guest uses the name "misafir" for any data sent later and goes straight to race mode.
		anket_ad="misafir";
		
		NGUITools.SetActive(Panel_Giris_Login,false);
		Yaris_Tipi_Secildi();
	}
	
	public void Buton_DavetEt_Arkadaslarini()
	{
	}
	
	
	public void Buton_Paylas_Normal()
	{
	}
	
}
