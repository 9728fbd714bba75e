/*
 * Runs the in-game HUD for one driving or helicopter session. ArayuzuDuzenle must be called first,
 * because it calls Start_Baslasin to fill the manager, building-info and player references that
 * Update and every button handler use, and then sets which panels and controls are shown from
 * saved PlayerPrefs values. Update then polls the manager's oyunDurumu each frame. While playing,
 * it refreshes the speed, nitro, timer, lap, distance, drift and gear displays and feeds tilt
 * steering and automatic throttle to the vehicle. Once prepared, it starts a countdown coroutine
 * or starts play directly, and once finished it runs the scoring routine a single time. The button
 * handlers pause, resume, reload scenes, open building info and shift gears by changing panel
 * visibility, Time.timeScale, camera components and the manager's state field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kod_Arayuz_Oyunici : MonoBehaviour {

	//BAĞLANTILAR
	public Kod_OyunMerkezi kod_OyunMerkezi;
	public Kod_BinaBilgi kod_BinaBilgi;
	public VehicleParent kod_Araba_GercekveYapay;
	public GameObject arabamiz;
	/// <summary>
	/// secilmisKontrolTuru is set in ArayuzuDuzenle to whichever car control panel was chosen, and
	/// the pause, resume, building-info and end handlers toggle it. For the Accelerometer and
	/// Klavye control settings it keeps whatever value the inspector gave it.
	/// </summary>
	public GameObject panel_BinaBilgiGoruntule, panel_BinaBilgiAcar, panel_ArabaKontrol_Butonlar, panel_Durdur, panel_DurdurMenusu, panel_Sayac, panel_VitesArtir, panel_VitesGostergeleri, panel_YarisBaslatmaSayaci, panel_hizGostergesi, panel_siraGostergesi, panel_turGostergesi, panel_BittiButonlari, panel_BittiSiraListesi, panel_BittiPuanlama, panel_HelikopterKontrol, panel_ArabaKontrol_Direksiyon, panel_Gaz_Butonu, panel_Fren_Butonu, panel_Respawn_Butonu, panel_Kaydirma_Gostergeleri, panel_BinaBulma_Gostergeleri, panel_Nitro, secilmisKontrolTuru;

	public UILabel binaBilgi_baslik, binaBilgi_aciklama;
	/// <summary>
	/// In free mode, Update shows the open-info button only when binaBilgigorulebilirMi is true and
	/// binaBilgiAcikMi is false. This class never sets binaBilgigorulebilirMi.
	/// </summary>
	public bool binaBilgigorulebilirMi, binaBilgiAcikMi;
	public GameObject binaBilgiArkaGovde;
	[HideInInspector]
	public List<string> binaGelenBilgiler;//tum dillerde buraya kaydolacak. secilen dillerde burası yansıyacak....
	/// <summary>
	/// dokundugumuzBinaNo chooses which building's texts Buton_BinaBilgiAc fetches, and
	/// dokundugumuzBina becomes the orbit camera's target. Neither field is assigned in this class.
	/// </summary>
	public int dokundugumuzBinaNo;
	public Transform dokundugumuzBina;

	public bool sayacAktiflessinMi;
	/// <summary>
	/// kalanSure is the running timer value, loaded from PlayerPrefs in ArayuzuDuzenle. The
	/// sayacUstSayisi threshold ends play when the timer crosses it, and the leftover kalanSure is
	/// later multiplied by kalanSureCarpani for points.
	/// </summary>
	public float sayacUstSayisi, kalanSure;
	public UILabel lbl_kalanSure;
	public bool sayaciArtiriyorMuyuz;//sure sayaç olarak mı çalışacak, yoksa artarak mı çalışacak...

	/// <summary>
	/// These latches make the prepared and finished branches of Update run once each, even though
	/// the manager's state stays the same over many frames.
	/// </summary>
	public bool startCalistiMi, bittiCalistiMi;
	public UILabel lbl_yarisBaslama;
	public UISprite spt_yarisBaslaArka;
	public UILabel lbl_hiz, lbl_sira, lbl_tur;
	public bool turAtmaOyunuMuBu;
	public List<UILabel> lblListeSiralama;//6 tane...

	public UISlider helikopterGazslider;//helikopterde gazın...(0-25 arası)
	public GameObject joyStick;

	/// <summary>
	/// The three multipliers are used only in OyunBittiIslemleri: puanCarpani weights finishing
	/// position, and kalanSureCarpani weights seconds left. paraCarpani is not used in this class.
	/// </summary>
	public int puanCarpani;
	public int paraCarpani;
	public int kalanSureCarpani;
	public UILabel lbl_puan, lbl_para, lbl_SonucYazi;//puan,para,sonuc...

	public UISlider vitesDolumSlider;
	public UILabel lbl_vitesSimdiki, lbl_nitroSayisi;
	public UILabel lbl_vitesDegistirmeMesaji;
	public UISprite spt_nitroResmi;
	/// <summary>
	/// nitroSayisi holds the nitro uses left in geared mode. It is loaded from PlayerPrefs,
	/// decremented by Buton_VitesliNitro, and its icon hides at zero.
	/// </summary>
	public int nitroSayisi;

	public UISlider nitroSlider;

	public UILabel lbl_kaydirmaPuani, lbl_kaydirmaAnlikPuani;
	public UISlider kaydirmaDolumSlider;

	public UILabel lbl_elFreniSayisi;
	public UISprite spt_elFreniResmi;
	public int elFreniSayisi;

	/// <summary>
	/// kaymaYeterliMi latches once the drift score reaches kaymaGerekSayisi. After that, Update
	/// stops rewriting the drift labels, which keep the localized "tamam" text.
	/// </summary>
	public bool kaymaYeterliMi;
	public float kaymaGerekSayisi;
	public UILabel lbl_binayaUzaklik;
	//-------------------------------------
	//kameranın takip ettiği nesne.. araba veya helikopter gibi...
	public Transform kameraTakipNesnesi;
	/// <summary>
	/// kameraKonumNo is the index of the child of kameraTakipNesnesi that the camera follows, and
	/// Buton_KameraDegistir cycles it.
	/// </summary>
	public int kameraKonumNo;
	/// <summary>
	/// These components are fetched only outside helicopter mode, so they stay null when flying.
	/// </summary>
	private GearboxTransmission gearbox;
	private Motor engine;
	private StuntDetect stuntDetect;
	public bool accelerometreAktifMi, otomatikHizlaniyormu, freneBasiliyorMu;
	/// <summary>
	/// otoHizlanmaDegeri is the automatic-throttle value that Update ramps toward 1.
	/// </summary>
	public float otoHizlanmaDegeri;	
	//-------------------------------------
		
	//Oyun Basındaki Calısmalar...
	public void Start_Baslasin(){	
		// FindGameObjectWithTag returns null when no object carries the tag, so a scene without
		// these tags fails here with a NullReferenceException.
		kod_OyunMerkezi = GameObject.FindGameObjectWithTag ("OyunMerkezi").GetComponent<Kod_OyunMerkezi> ();
		kod_BinaBilgi = GameObject.FindGameObjectWithTag ("BinaBilgi").GetComponent<Kod_BinaBilgi> ();
		arabamiz = GameObject.FindGameObjectWithTag ("oyuncu");

		// In helicopter mode only the camera anchor is looked up. kod_Araba_GercekveYapay,
		// gearbox, engine and stuntDetect stay null, so the car branches of Update assume a car
		// session.
		if(kod_OyunMerkezi.oyunTuru != Kod_OyunMerkezi.OyunTuru.Helikopterle){
			kod_Araba_GercekveYapay = arabamiz.GetComponent<VehicleParent> ();
			// The children of this named anchor are the camera positions that Buton_KameraDegistir
			// steps through.
			kameraTakipNesnesi = arabamiz.transform.FindChild ("araba kamera icin");
			gearbox = arabamiz.GetComponentInChildren<GearboxTransmission>();
			// The GasMotor is stored as a Motor. Update reads its boost, maxBoost and pitch
			// values.
			engine = arabamiz.GetComponentInChildren<GasMotor>();
			stuntDetect = arabamiz.GetComponent<StuntDetect>();
		}
		else{
			kameraTakipNesnesi = arabamiz.transform.FindChild ("heli kamera icin");
		}
	}

	//OYUN DEVAM EDERKEN ÇALIŞACAK FONKSİYONLAR...
	void Update () {
		// Only the Oynaniyor state runs the gameplay refresh. In Durduruldu or BinaOkunuyor the
		// later branches test for Hazirlandi and OyunBitti instead, so nothing in this method runs
		// while paused or reading building info.
		if (kod_OyunMerkezi.oyunDurumu == Kod_OyunMerkezi.OyunDurumu.Oynaniyor) {//oyun oynanıyor
			// Free mode refreshes only the info button, speed, nitro and input. It has no timer
			// and no Escape pause.
			if (kod_OyunMerkezi.oyunTipi == Kod_OyunMerkezi.OyunTipi.Serbest) {
				if (binaBilgigorulebilirMi && !binaBilgiAcikMi) {//aktif
					NGUITools.SetActive (panel_BinaBilgiAcar, true);
				} else{//pasif
					NGUITools.SetActive (panel_BinaBilgiAcar, false);
				}
				
				if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.Arabayla){
					// For example, a velMag of 10 gives 22.3694, which the "0" format shows as
					// "22".
					lbl_hiz.text = (kod_Araba_GercekveYapay.velMag * 2.23694f).ToString ("0");//Converted to MPH
					
					// The guard avoids dividing by zero for a vehicle with no boost capacity.
					if(engine.maxBoost > 0){
						nitroSlider.value = engine.boost / engine.maxBoost;
					}
					
					if(accelerometreAktifMi == true){
						// Sideways phone tilt is clamped to the -1..1 range that SetSteer takes.
						float PhoneTiltDirection = Mathf.Clamp (Input.acceleration.x, -1, 1);
						kod_Araba_GercekveYapay.SetSteer (PhoneTiltDirection);
					}
					
					if(otomatikHizlaniyormu == true){
						if(freneBasiliyorMu == false){
							// MoveTowards with Time.deltaTime rises by one unit per second, so the
							// throttle goes from 0 to full in one second of unbraked driving
							// (about 0.0167 per frame at 60 fps). Braking sends 0 but leaves
							// otoHizlanmaDegeri unchanged, so the car resumes at its earlier
							// throttle when the brake is released.
							otoHizlanmaDegeri = Mathf.MoveTowards(otoHizlanmaDegeri, 1f, Time.deltaTime);
							kod_Araba_GercekveYapay.SetAccel (otoHizlanmaDegeri);
						}
						else{
							kod_Araba_GercekveYapay.SetAccel (0);
						}
					}
				}
			}
			else{//ARABAYLA
				// Outside free mode, the Escape or Menu key pauses in the same way as the pause
				// button.
				if(Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Menu)){
					Buton_Durdur ();
				}
				
				if(sayacAktiflessinMi == true){
					// When counting down, the game ends once kalanSure falls below sayacUstSayisi.
					// When counting up, it ends once kalanSure exceeds it.
					if(sayaciArtiriyorMuyuz == false){//sayaç azalacak...
						kalanSure -= Time.deltaTime;
						
						if (kalanSure < sayacUstSayisi) {//oayun bitsin ve süre doldu deyip mesaj görünsün...
							kod_OyunMerkezi.OyunBitirilsin (false, 2, string.Empty);
						}
						
						// The label is written after the check, so the frame that ends the game
						// still shows the final value.
						lbl_kalanSure.text = kalanSure.ToString ("0.0");
					} else{//artacak...
						kalanSure += Time.deltaTime;
						
						if (kalanSure > sayacUstSayisi) {//oayun bitsin ve sayı doldu deyip mesaj görünsün...
							kod_OyunMerkezi.OyunBitirilsin (false, 2, string.Empty);
						}
						
						lbl_kalanSure.text = kalanSure.ToString ("0.0");
					}
				}
				
				lbl_hiz.text = (kod_Araba_GercekveYapay.velMag * 2.23694f).ToString ("0");//Converted to MPH
				
				if(engine.maxBoost > 0){
					nitroSlider.value = engine.boost / engine.maxBoost;
				}
				
				if(turAtmaOyunuMuBu == true){
					// The lap label shows laps passed over total laps, for example "2/3".
					lbl_tur.text = kod_Araba_GercekveYapay.gecilenLapSayisi.ToString () + "/" + kod_OyunMerkezi.oyunLapSayisi.ToString ();
				}
				
				if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.BinaBulma){
					// The distance is the straight-line distance from the car to the target
					// building, with one decimal and an "m" suffix, for example "143.7m".
					lbl_binayaUzaklik.text = Vector3.Distance (kod_Araba_GercekveYapay.transform.position, kod_OyunMerkezi.hedefBina.transform.position).ToString ("0.0") + "m";
				}
				
				if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.Kaydirma){
					if(kaymaYeterliMi == false){
						lbl_kaydirmaPuani.text = stuntDetect.score.ToString ("0") + " / " + kaymaGerekSayisi.ToString ();
						// The instant label goes blank while the current drift rounds to 0.0, and
						// otherwise reads like "+ 12.3".
						lbl_kaydirmaAnlikPuani.text = stuntDetect.driftScore.ToString ("0.0") == "0.0" ? " " : "+ " + stuntDetect.driftScore.ToString ("0.0");

						// The slider shows the fraction of the required drift score reached, for
						// example 450 of 900 gives 0.5.
						kaydirmaDolumSlider.value = stuntDetect.score / kaymaGerekSayisi;
						
						// When the required score is reached, the label switches to the localized
						// "tamam" text and the latch stops further updates.
						if(kaymaGerekSayisi <= stuntDetect.score){
							lbl_kaydirmaPuani.text = Localization.Get ("tamam");
							lbl_kaydirmaAnlikPuani.text = " ";
							kaymaYeterliMi = true;
						}
					}
				}
				
				if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.Vitesli){
					// The slider shows the engine's target pitch divided by its pitch range.
					vitesDolumSlider.value = engine.targetPitch / (engine.maxPitch - engine.minPitch);
					if (gearbox) {
						// Gear index 0 shows "R" and 1 shows "N". Any higher index n shows n-1, so
						// index 2 displays "1".
						lbl_vitesSimdiki.text = (gearbox.currentGear == 0) ? "R" : ((gearbox.currentGear == 1) ? "N" : (gearbox.currentGear - 1).ToString ());
					}
					
					// The gearbox raises this flag to show the shift-up panel. VitesYukselt clears
					// it again.
					if(gearbox.vitesDegistirilebilirMi == true){
						VitesKullanilacak ();
					}
				}
				
				if(accelerometreAktifMi == true){
					float PhoneTiltDirection = Mathf.Clamp (Input.acceleration.x, -1, 1);
					kod_Araba_GercekveYapay.SetSteer (PhoneTiltDirection);
				}
				
				if(otomatikHizlaniyormu == true){
					if(freneBasiliyorMu == false){
						otoHizlanmaDegeri = Mathf.MoveTowards(otoHizlanmaDegeri, 1f, Time.deltaTime);
						kod_Araba_GercekveYapay.SetAccel (otoHizlanmaDegeri);
					}
					else{
						kod_Araba_GercekveYapay.SetAccel (0);
					}
				}
			}
		} else if (!startCalistiMi && kod_OyunMerkezi.oyunDurumu == Kod_OyunMerkezi.OyunDurumu.Hazirlandi) {
			startCalistiMi = true;
			
			// Race sessions count down before play. Other types hide the countdown panel and
			// switch to Oynaniyor in this same frame.
			if(kod_OyunMerkezi.oyunTipi == Kod_OyunMerkezi.OyunTipi.Yaris){
				if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.TurAtma){
					turAtmaOyunuMuBu = true;
					lbl_tur.text = kod_Araba_GercekveYapay.gecilenLapSayisi.ToString () + "/" + kod_OyunMerkezi.oyunLapSayisi.ToString ();
				}
				
				// The coroutine waits on WaitForSeconds, which follows Time.timeScale, so pausing
				// also stalls the countdown.
				StartCoroutine (YarisBaslatmaSayaci ());
			}
			else{
				NGUITools.SetActive (panel_YarisBaslatmaSayaci, false);
				kod_OyunMerkezi.oyunDurumu = Kod_OyunMerkezi.OyunDurumu.Oynaniyor;
			}
		} else if (!bittiCalistiMi && kod_OyunMerkezi.oyunDurumu == Kod_OyunMerkezi.OyunDurumu.OyunBitti){
			bittiCalistiMi = true;
			OyunBittiIslemleri();
		}
	}

	//-----YARIS KURALI İSE BAŞLAMADAN ÖNCE SON 3 2 1 GERİSAYIM OLSUN------
	IEnumerator YarisBaslatmaSayaci(){
		spt_yarisBaslaArka.spriteName = "bos2";
		yield return new WaitForSeconds (2);

		// The follow camera is enabled two seconds in, before any digit appears.
		Camera.main.GetComponent<CameraControl>().enabled = true;

		yield return new WaitForSeconds (1);
		spt_yarisBaslaArka.spriteName = "Gerisayim3";
		yield return new WaitForSeconds (1);
		spt_yarisBaslaArka.spriteName = "Gerisayim2";
		yield return new WaitForSeconds (1);
		spt_yarisBaslaArka.spriteName = "Gerisayim1";
		// Play begins five seconds after the coroutine starts, while the "1" sprite is still
		// showing. The panel hides one second later.
		kod_OyunMerkezi.oyunDurumu = Kod_OyunMerkezi.OyunDurumu.Oynaniyor;

		yield return new WaitForSeconds (1);
		NGUITools.SetActive (panel_YarisBaslatmaSayaci, false);
	}

	//---------------------------------------------------------
	//-----OYUN BİTTİĞİ KURALINA GÖRE İŞLEMLER DÜZENLENİYOR...-----
	void OyunBittiIslemleri(){
		// Pause, nitro, respawn and the chosen control panel are hidden for every game type before
		// the per-type summary.
		NGUITools.SetActive (panel_Durdur, false);
		NGUITools.SetActive (panel_Nitro, false);
		NGUITools.SetActive (panel_Respawn_Butonu, false);
		NGUITools.SetActive (secilmisKontrolTuru, false);
		
		lbl_SonucYazi.text = kod_OyunMerkezi.oyunuKazandikMi ? Localization.Get ("kazan") : Localization.Get ("kaybet");

		// Game types without a case here, such as Arabayla or Helikopterle, get only the common
		// hiding and result text.
		switch(kod_OyunMerkezi.oyunTuru){
		case Kod_OyunMerkezi.OyunTuru.TurAtma:
			NGUITools.SetActive (panel_hizGostergesi, false);
			NGUITools.SetActive (panel_siraGostergesi, false);
			NGUITools.SetActive (panel_turGostergesi, false);
			SiralamaListesiDuzenle ();

			// Points are arabaPuani plus (number of cars - player's position + 1) × puanCarpani.
			// With 6 cars and a multiplier of 10, first place adds 60 and sixth place adds 10.
			int arabaninKazancPuani = kod_Araba_GercekveYapay.arabaPuani + ((kod_OyunMerkezi.olusturulanTumArabalarListesi.Count - kod_OyunMerkezi.oyuncuKacinciSirada + 1) * puanCarpani);
			// Totals build up across sessions under the Miktar_Puan key. GetInt's default of 0
			// covers the first game.
			PlayerPrefs.SetInt ("Miktar_Puan", PlayerPrefs.GetInt ("Miktar_Puan", 0) + arabaninKazancPuani);
			lbl_puan.text = arabaninKazancPuani.ToString ();//ki->textext=string, değişken=int olduğundan dolayı;
			
			// Money is the car's own earnings plus the level reward stored under
			// Secilen_bolumOdulu, which defaults to 0.
			int arabaninKazancPara = kod_Araba_GercekveYapay.arabaParasi + PlayerPrefs.GetInt ("Secilen_bolumOdulu", 0);
			PlayerPrefs.SetInt ("Miktar_Para", PlayerPrefs.GetInt ("Miktar_Para", 0) + arabaninKazancPara);
			lbl_para.text = arabaninKazancPara.ToString ();
			
			NGUITools.SetActive (panel_BittiSiraListesi, true);
			NGUITools.SetActive (panel_BittiPuanlama, true);
			NGUITools.SetActive (panel_BittiButonlari, true);
			break;
		case Kod_OyunMerkezi.OyunTuru.Vitesli:
			NGUITools.SetActive (panel_hizGostergesi, false);
			NGUITools.SetActive (panel_siraGostergesi, false);
			NGUITools.SetActive (panel_VitesGostergeleri, false);
			NGUITools.SetActive (panel_VitesArtir, false);
			SiralamaListesiDuzenle ();

			// Geared races use the same position-based points formula as lap races.
			int arabaninKazancPuaniVitesli = kod_Araba_GercekveYapay.arabaPuani + ((kod_OyunMerkezi.olusturulanTumArabalarListesi.Count - kod_OyunMerkezi.oyuncuKacinciSirada + 1) * puanCarpani);
			PlayerPrefs.SetInt ("Miktar_Puan", PlayerPrefs.GetInt ("Miktar_Puan", 0) + arabaninKazancPuaniVitesli);
			lbl_puan.text = arabaninKazancPuaniVitesli.ToString ();//ki->textext=string, değişken=int olduğundan dolayı;
			
			int arabaninKazancParaVitesli = kod_Araba_GercekveYapay.arabaParasi + PlayerPrefs.GetInt ("Secilen_bolumOdulu", 0);
			PlayerPrefs.SetInt ("Miktar_Para", PlayerPrefs.GetInt ("Miktar_Para", 0) + arabaninKazancParaVitesli);
			lbl_para.text = arabaninKazancParaVitesli.ToString ();
			
			NGUITools.SetActive (panel_BittiSiraListesi, true);
			NGUITools.SetActive (panel_BittiPuanlama, true);
			NGUITools.SetActive (panel_BittiButonlari, true);
			break;
		case Kod_OyunMerkezi.OyunTuru.Sureli:
			NGUITools.SetActive (panel_hizGostergesi, false);
			NGUITools.SetActive (panel_Sayac, false);
			
			// Timed modes award points for seconds left. For example, 12.6 seconds rounds to 13,
			// and with a multiplier of 5 that adds 65 to arabaPuani.
			int sureliKazanc = kod_Araba_GercekveYapay.arabaPuani + (Mathf.RoundToInt (kalanSure) * kalanSureCarpani);
			PlayerPrefs.SetInt ("Miktar_Puan", PlayerPrefs.GetInt ("Miktar_Puan", 0) + sureliKazanc);
			lbl_puan.text = sureliKazanc.ToString ();//ki->textext=string, değişken=int olduğundan dolayı;
			
			int arabaninKazancParaSureli = kod_Araba_GercekveYapay.arabaParasi + PlayerPrefs.GetInt ("Secilen_bolumOdulu", 0);
			PlayerPrefs.SetInt ("Miktar_Para", PlayerPrefs.GetInt ("Miktar_Para", 0) + arabaninKazancParaSureli);
			lbl_para.text = arabaninKazancParaSureli.ToString ();
			
			NGUITools.SetActive (panel_BittiPuanlama, true);
			NGUITools.SetActive (panel_BittiButonlari, true);
			break;
		case Kod_OyunMerkezi.OyunTuru.BinaBulma:
			NGUITools.SetActive (panel_hizGostergesi, false);
			NGUITools.SetActive (panel_Sayac, false);
			NGUITools.SetActive (panel_BinaBulma_Gostergeleri, false);
			
			// Every Kod_RadarArrows on the main camera is disabled, so no radar arrows stay on the
			// results screen.
			Kod_RadarArrows[] ekranDisindakiRadarlar = Camera.main.GetComponents<Kod_RadarArrows> ();
			
			foreach (Kod_RadarArrows radar in ekranDisindakiRadarlar){
				radar.enabled = false;
			}
			
			int binaBulmaKazanc = kod_Araba_GercekveYapay.arabaPuani + (Mathf.RoundToInt (kalanSure) * kalanSureCarpani);
			PlayerPrefs.SetInt ("Miktar_Puan", PlayerPrefs.GetInt ("Miktar_Puan", 0) + binaBulmaKazanc);
			lbl_puan.text = binaBulmaKazanc.ToString ();//ki->textext=string, değişken=int olduğundan dolayı;
			
			int arabaninKazancParaBinaBulma = kod_Araba_GercekveYapay.arabaParasi + PlayerPrefs.GetInt ("Secilen_bolumOdulu", 0);
			PlayerPrefs.SetInt ("Miktar_Para", PlayerPrefs.GetInt ("Miktar_Para", 0) + arabaninKazancParaBinaBulma);
			lbl_para.text = arabaninKazancParaBinaBulma.ToString ();
			
			NGUITools.SetActive (panel_BittiPuanlama, true);
			NGUITools.SetActive (panel_BittiButonlari, true);
			break;
		case Kod_OyunMerkezi.OyunTuru.Kaydirma:
			NGUITools.SetActive (panel_hizGostergesi, false);
			NGUITools.SetActive (panel_Sayac, false);
			NGUITools.SetActive (panel_Kaydirma_Gostergeleri, false);
			
			int kaydirmaKazanc = kod_Araba_GercekveYapay.arabaPuani + (Mathf.RoundToInt (kalanSure) * kalanSureCarpani);
			PlayerPrefs.SetInt ("Miktar_Puan", PlayerPrefs.GetInt ("Miktar_Puan", 0) + kaydirmaKazanc);
			lbl_puan.text = kaydirmaKazanc.ToString ();//ki->textext=string, değişken=int olduğundan dolayı;
			
			int arabaninKazancParaKaydirma = kod_Araba_GercekveYapay.arabaParasi + PlayerPrefs.GetInt ("Secilen_bolumOdulu", 0);
			PlayerPrefs.SetInt ("Miktar_Para", PlayerPrefs.GetInt ("Miktar_Para", 0) + arabaninKazancParaKaydirma);
			lbl_para.text = arabaninKazancParaKaydirma.ToString ();
			
			NGUITools.SetActive (panel_BittiPuanlama, true);
			NGUITools.SetActive (panel_BittiButonlari, true);
			break;
		}
	}
		
	//------BURASI BUTONLAR------
	public void Buton_Durdur(){
		// The state is set to Durduruldu so Update's gameplay branch stops, and timeScale 0
		// freezes physics and scaled-time waits.
		kod_OyunMerkezi.oyunDurumu = Kod_OyunMerkezi.OyunDurumu.Durduruldu;
		Time.timeScale = 0;
		NGUITools.SetActive (panel_Durdur, false);
		
		if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.Helikopterle){
			NGUITools.SetActive (panel_HelikopterKontrol, false);
			joyStick.SetActive (false);
		}
		else{
			NGUITools.SetActive (secilmisKontrolTuru, false);
		}
		
		NGUITools.SetActive (panel_DurdurMenusu, true);
	}
	
	public void Buton_DevamEt(){
		// Resuming undoes Buton_Durdur step by step, and play restarts only once the state is back
		// to Oynaniyor at the end.
		Time.timeScale = 1;
		NGUITools.SetActive (panel_DurdurMenusu, false);
		
		if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.Helikopterle){
			NGUITools.SetActive (panel_HelikopterKontrol, true);
			joyStick.SetActive (true);
		}
		else{
			NGUITools.SetActive (secilmisKontrolTuru, true);
		}
		
		NGUITools.SetActive (panel_Durdur, true);
		
		kod_OyunMerkezi.oyunDurumu = Kod_OyunMerkezi.OyunDurumu.Oynaniyor;
	}
	
	public void Buton_AnaSahneyeGit(){
		// Time.timeScale is global and survives scene loads, so it is reset before leaving.
		// OyundanGelindiMi is set to 1 before the main scene loads.
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("OyundanGelindiMi", 1);
		ReklamScript.InsterstitialGoster ();
		Application.LoadLevel ("AnaSahne");
	}
	
	public void Buton_YenidenOyna(){
		Time.timeScale = 1;
		// Replaying reloads the scene that is currently loaded, by name.
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void Buton_Respawn(){
		kod_Araba_GercekveYapay.RespawnEt ();
	}

	public void Buton_ElFreni(){
	}

	public void Buton_Helikopter_Ileri(){
	}
	public void Buton_Helikopter_Geri(){
	}
	public void Buton_Helikopter_Sola(){
	}
	public void Buton_Helikopter_Saga(){
	}
	public void Buton_Helikopter_Yenile(){
		helikopterGazslider.value = 0;
		// The helicopter is expected to be the first entry of the manager's vehicle list.
		kod_OyunMerkezi.olusturulanTumArabalarListesi [0].GetComponent<Kod_Helikopter> ().HelikopterYenile ();
	}

	//------KÖPRÜ-BİNA BİLGİ GÖZÜKÜYOR----
	public void Buton_BinaBilgiAc(){
		binaBilgiAcikMi = true;
		// The BinaOkunuyor state makes Update skip all its branches, so the HUD and timers stay
		// frozen while the panel is open.
		kod_OyunMerkezi.oyunDurumu = Kod_OyunMerkezi.OyunDurumu.BinaOkunuyor;

		if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.Helikopterle){
			NGUITools.SetActive (panel_HelikopterKontrol, false);
			joyStick.SetActive (false);
		}
		else{
			NGUITools.SetActive (secilmisKontrolTuru, false);
			NGUITools.SetActive (panel_Nitro, false);//binaya yaklaştığında nitro da gidiyor...
		}
		
		NGUITools.SetActive (panel_BinaBilgiAcar, false);

		// Any other language (Arabic, for example) shows the English text.
		if(Localization.language == "Türkçe"){
			binaGelenBilgiler = kod_BinaBilgi.BinaBilgileriDondur_Turkce (dokundugumuzBinaNo);
		} else if(Localization.language == "English"){
			binaGelenBilgiler = kod_BinaBilgi.BinaBilgileriDondur_English (dokundugumuzBinaNo);
		} else if(Localization.language == "Français"){
			binaGelenBilgiler = kod_BinaBilgi.BinaBilgileriDondur_Francais (dokundugumuzBinaNo);
		} else {
			binaGelenBilgiler = kod_BinaBilgi.BinaBilgileriDondur_English (dokundugumuzBinaNo);
		}

		// The returned list must hold the title at index 0 and the description at index 1.
		binaBilgi_baslik.text = binaGelenBilgiler [0];
		binaBilgi_aciklama.text = binaGelenBilgiler [1];

		// The panel body slides to x 430 over 0.3 seconds, keeping its y and z.
		// Buton_BinaBilgiGeriye slides it back out to x 800.
		TweenPosition.Begin (binaBilgiArkaGovde, 0.3f, new Vector3 (430, binaBilgiArkaGovde.transform.position.y, binaBilgiArkaGovde.transform.position.z));

		// The camera switches from following the vehicle to orbiting the touched building, and
		// Buton_BinaBilgiGeriye switches it back.
		Camera.main.GetComponent<OrbitCamera> ().target = dokundugumuzBina;
		Camera.main.GetComponent<CameraControl> ().enabled = false;
		Camera.main.GetComponent<OrbitCamera> ().enabled = true;
	}

	public void Buton_BinaBilgiGeriye(){
		binaBilgiAcikMi = false;
		
		TweenPosition.Begin (binaBilgiArkaGovde, 0.3f, new Vector3 (800, binaBilgiArkaGovde.transform.position.y, binaBilgiArkaGovde.transform.position.z));
		
		if(kod_OyunMerkezi.oyunTuru == Kod_OyunMerkezi.OyunTuru.Helikopterle){
			NGUITools.SetActive (panel_HelikopterKontrol, true);
			joyStick.SetActive (true);
		}
		else{
			NGUITools.SetActive (secilmisKontrolTuru, true);
			NGUITools.SetActive (panel_Nitro, true);
		}
		
		NGUITools.SetActive (panel_BinaBilgiAcar, true);

		Camera.main.GetComponent<OrbitCamera> ().enabled = false;
		Camera.main.GetComponent<CameraControl> ().enabled = true;
		
		kod_OyunMerkezi.oyunDurumu = Kod_OyunMerkezi.OyunDurumu.Oynaniyor;
	}

	public void VitesKullanilsin(){//bütün kullanılacak olan vites uygulamaları...
		// The vehicle's shift flag is enabled, and the gear label starts at "1" if a gearbox was
		// found.
		kod_Araba_GercekveYapay.VitesDegistirilebilirMi = true;
		
		if (gearbox) {
			lbl_vitesSimdiki.text = "1";
		}
	}

	public void VitesKullanilacak(){
		NGUITools.SetActive (panel_VitesArtir, true);
	}

	//vites artırma butonunu kullanıyorsa.
	public void VitesYukselt(){
		NGUITools.SetActive (panel_VitesArtir, false);
		// Clearing the gearbox flag keeps Update from reopening the shift-up panel until the
		// gearbox raises the flag again.
		gearbox.Shift (1);
		gearbox.vitesDegistirilebilirMi = false;
	}

	//vites aşağı
	public void VitesAlcalt(){
		// Shifting down is not gated by the flag, and the label is refreshed with the same
		// R/N/number mapping as in Update.
		gearbox.Shift (-1);
		
		if (gearbox) {
			lbl_vitesSimdiki.text = (gearbox.currentGear == 0) ? "R" : ((gearbox.currentGear == 1) ? "N" : (gearbox.currentGear - 1).ToString ());
		}
	}

	public void Buton_VitesliNitro(){
		// This handler only counts down the stored uses and hides the nitro icon once none are
		// left.
		if(nitroSayisi > 0){
			nitroSayisi--;

			if (nitroSayisi <= 0) {
				spt_nitroResmi.gameObject.SetActive (false);
			}
		}
	}

	public void VitesTusunuPasifle(){//baska viteste artırmak için bekliyorken farklı yere basıp o butonu iptal edip nitro mu kullanılsın, ya da araba takip kamerası mı değişsin...
		// VitesTusunuPasifle only hides the shift-up panel, and it leaves the gearbox flag set.
		NGUITools.SetActive (panel_VitesArtir, false);
	}

	public void Buton_KameraDegistir(){
		// Positions cycle through the anchor's children. With 3 children, the index goes 0, 1, 2,
		// then wraps back to 0.
		if (kameraKonumNo + 1 < kameraTakipNesnesi.childCount) {//childCount kaç tane child varsa onun acaba 1 eksiği hala listede var mı...eğer aynı veya buyukse sifirlanacak...
			kameraKonumNo += 1;
		} else {//1 fazlası değilse, yani eksikse sıfırlansın...
			kameraKonumNo = 0;
		}

		// Car cameras follow through CameraControl.target, and the helicopter camera follows
		// through Kod_Kamera.car.
		if(kod_OyunMerkezi.oyunTuru != Kod_OyunMerkezi.OyunTuru.Helikopterle){
			Camera.main.gameObject.GetComponent<CameraControl>().target = kameraTakipNesnesi.GetChild (kameraKonumNo);
		}
		else{
			Camera.main.gameObject.GetComponent<Kod_Kamera>().car = kameraTakipNesnesi.GetChild (kameraKonumNo);
		}
	}
		
	public void SayacGeri(int baslangic, int bitis){
	}

	public void SayacIleri(int baslangic, int bitis){
	}

	//süreli oyundaysa, bu butondan belli miktarı artırıp, azaltabileceğiz...
	public void SayacsureMiktariDegistir(bool artirilacakMi, float miktar){//true ise artirilacak, miktar ise saniye olarak kaç artacak...
		// This adjusts the running timer directly, so adding seconds in countdown mode gives more
		// play time.
		if(artirilacakMi == true)
			kalanSure += miktar;
		else
			kalanSure -= miktar;	
	}
		
	//BURASI BAŞLANGICTAKİ ARAYÜZ DÜZENLEME İŞLERİ...OYUN BAŞLANGICINDA ÇALIŞACAK...
	public void ArayuzuDuzenle(){
		// This call must come first, because the cases below use arabamiz and kod_OyunMerkezi.
		Start_Baslasin ();//butonlardan hareket ettiğimiz dolayı atama işlemini fonskiyonun başlangıcının içine aldık...
		
		switch (PlayerPrefs.GetString ("DilTuruAyari")) {
		case "Türkce":
			break;
		case "English":
			break;
		case "Arabic":
			break;
		}

		// An unmatched setting leaves the control panels as they are in the scene.
		switch (PlayerPrefs.GetString ("KontrolTuruAyari")) {
		case "Butonlar":
			NGUITools.SetActive (panel_ArabaKontrol_Butonlar, true);
			secilmisKontrolTuru = panel_ArabaKontrol_Butonlar;
			break;
		case "Direksiyon":
			NGUITools.SetActive (panel_ArabaKontrol_Direksiyon, true);
			secilmisKontrolTuru = panel_ArabaKontrol_Direksiyon;
			break;
		case "Accelerometer":
			accelerometreAktifMi = true;
			break;
		case "Klavye":
			if(PlayerPrefs.GetString ("SecilenOyunTuru") != "Helikopterle"){//helikopter disındaysa aktif...
				// Keyboard control turns on the car's BasicInput component, except in helicopter
				// mode, and hides the on-screen gas and brake buttons.
				arabamiz.GetComponent<BasicInput> ().enabled = true;
			}
			NGUITools.SetActive (panel_Gaz_Butonu, false);
			NGUITools.SetActive (panel_Fren_Butonu, false);
			break;
		}

		switch (PlayerPrefs.GetString ("HizlanmaTuruAyari")) {
		case "Gaz Pedalı":
			NGUITools.SetActive (panel_Gaz_Butonu, true);
			break;
		case "Otomatik":
			// The Otomatik setting turns on the throttle ramp that Update applies each frame.
			otomatikHizlaniyormu = true;
			break;
		case "Klavye":
			NGUITools.SetActive (panel_Gaz_Butonu, false);
			break;
		}

		// The game-type switch runs last, so the helicopter case can hide car controls that the
		// earlier switches turned on.
		switch(PlayerPrefs.GetString ("SecilenOyunTuru")){
		case "Arabayla":
			break;//eğer kısımlar aşağıda çalısıyorsa, o kısımlar burada hiç zikredilmemiştir...
		case "Helikopterle":
			NGUITools.SetActive (panel_Fren_Butonu, false);
			NGUITools.SetActive (panel_Gaz_Butonu, false);
			NGUITools.SetActive (panel_ArabaKontrol_Direksiyon, false);
			NGUITools.SetActive (panel_ArabaKontrol_Butonlar, false);
			NGUITools.SetActive (panel_Nitro, false);
			NGUITools.SetActive (panel_hizGostergesi, false);
			
			NGUITools.SetActive (panel_HelikopterKontrol, true);
			joyStick.SetActive (true);
			break;
		case "TurAtma":
			NGUITools.SetActive (panel_BinaBilgiGoruntule, false);//tur atmada binalar yok
			 
			NGUITools.SetActive (panel_siraGostergesi, true);
			NGUITools.SetActive (panel_turGostergesi, true);
			break;
		case "Vitesli":
			NGUITools.SetActive (panel_BinaBilgiGoruntule, false);

			// If the Secilen_nitroSayisi key is missing, nitroSayisi is 0 and the nitro icon is
			// hidden just below.
			nitroSayisi = PlayerPrefs.GetInt ("Secilen_nitroSayisi", 0);//nitro sayısı

			NGUITools.SetActive (panel_siraGostergesi, true);
			NGUITools.SetActive (panel_VitesGostergeleri, true);
			
			if(nitroSayisi <= 0){
				spt_nitroResmi.gameObject.SetActive (false);
			}
			
			VitesKullanilsin ();
			break;
		case "Sureli":
			NGUITools.SetActive (panel_BinaBilgiGoruntule, false);

			// GetFloat returns 0 here when the key is missing.
			kalanSure = PlayerPrefs.GetFloat ("Secilen_sayacUstSayisi");
			
			NGUITools.SetActive (panel_Sayac, true);
			lbl_kalanSure.text = kalanSure.ToString ("0.0");
			sayacAktiflessinMi = true;
			break;
		case "BinaBulma":
			
			// Building hunts start with the camera orbiting the target building, and yMaxLimit 25
			// caps its vertical angle.
			Camera.main.GetComponent<OrbitCamera> ().target = kod_OyunMerkezi.hedefBina.transform;
			Camera.main.GetComponent<CameraControl> ().enabled = false;
			Camera.main.GetComponent<OrbitCamera> ().enabled = true;
			Camera.main.GetComponent<OrbitCamera> ().yMaxLimit = 25f;
			
			kalanSure = PlayerPrefs.GetFloat ("Secilen_sayacUstSayisi");
			
			NGUITools.SetActive (panel_Sayac, true);
			NGUITools.SetActive (panel_BinaBulma_Gostergeleri, true);
			lbl_kalanSure.text = kalanSure.ToString ("0.0");
			sayacAktiflessinMi = true;
			break;
		case "Kaydirma":
			NGUITools.SetActive (panel_BinaBilgiGoruntule, false);

			kalanSure = PlayerPrefs.GetFloat ("Secilen_sayacUstSayisi", 5f);//yoksa 5 gelsin 
			elFreniSayisi = PlayerPrefs.GetInt ("Secilen_elFreniSayisi", 0);
			// The required drift count is stored as an int and converted to the float field.
			kaymaGerekSayisi = PlayerPrefs.GetInt ("Secilen_kaymaSayisi", 999);//999 yazmamızın sebebi 0 yazarsak diğer oyunlardan kaydirmaya gecis yapınca direk tamam umesajı cıkıyordu...
			NGUITools.SetActive (panel_Sayac, true);
			NGUITools.SetActive (panel_Kaydirma_Gostergeleri, true);
			
			// The handbrake icon is hidden when no handbrake uses are granted.
			if(elFreniSayisi <= 0){
				spt_elFreniResmi.gameObject.SetActive (false); 
			}
			
			lbl_kalanSure.text = kalanSure.ToString ("0.0");
			sayacAktiflessinMi = true;
			break;
		}
	}

	//TUR ATMA OYUNUNDAKİ SIRA PANELİ İÇİN...
	public void SiralamaListesiDuzenle(){
		// This takes the manager's list itself, not a copy. Cars appear in list order, and
		// lblListeSiralama needs at least as many labels as there are cars.
		List<Transform> cikisListesi = kod_OyunMerkezi.olusturulanTumArabalarListesi;
		
		// Label i gets the name of car i, in list order.
		for (int i = 0; i < cikisListesi.Count; i++) {
			lblListeSiralama [i].text = cikisListesi [i].GetComponent<VehicleParent> ().arabaIsmi;//Listedeki textlere (çıkış sırasına) oyunculardan çıkış sırasını giriyoruz..
		}
	}

}
