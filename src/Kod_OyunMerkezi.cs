/*
 * Sets up and runs one in-game session from choices stored in PlayerPrefs: Awake activates the
 * chosen level group, reads the session type and mode, adjusts lighting and weather for races,
 * spawns the player's vehicle and any AI cars at tagged spawn points, then hands off to the
 * in-game UI. The order in Awake matters, because spawn points and checkpoints are found by tag
 * only once their level group is active, and spawning reads the mode set just before it. In modes
 * that rank racers, Update re-sorts the spawned vehicles every frame and writes the player's place
 * to a UI label. OyunBitirilsin ends the session by freezing the player's car inputs, playing a
 * result sound and recording a win. Warning 0618 is the obsolete-member warning, raised here by
 * Transform.FindChild.
 */
#pragma warning disable 0618
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class Kod_OyunMerkezi : MonoBehaviour
{
    public OyunTipi oyunTipi;
    public OyunTuru oyunTuru;
    public OyunDurumu oyunDurumu;
    public KontrolTuru oyunKontrolTuru;
    public AracYonlendirmeTuru aracYonlendirmeTuru;
    public Kod_Arayuz_Oyunici kod_Arayuz_Oyunici;
    public Kod_SesMerkezi kod_SesMerkezi;
    //tur atma
    public int oyunLapSayisi;
    /// <summary>
    /// Filled by GetKontrolNoktalari in hierarchy order, and each entry's Kod_CheckPoint is
    /// numbered from 1.
    /// </summary>
    public List<Transform> KontrolNoktalari;
    public Transform KontrolNoktaGrubu;
    //ekranda gosterilecek siralama bilgisi icin
    public List<Transform> tumArabalarListesi;
    public List<Transform> tumHelikopterlerListesi;
    /// <summary>
    /// Every vehicle spawned this session. YarisciSiralama reorders it in place, so after a sort
    /// index 0 holds the leader.
    /// </summary>
    public List<Transform> olusturulanTumArabalarListesi;
    /// <summary>
    /// Set per mode in OyunTuruBelirle. YarisciSiralama clears it when there are fewer than two
    /// vehicles.
    /// </summary>
    public bool siralamaYapilsinMi;
    public bool sayacAktifMi;
    /// <summary>
    /// 1-based place of the player in the sorted vehicle list.
    /// </summary>
    public int oyuncuKacinciSirada;
    //olusturulacak arabalarin konulacagi dogma noktalari
    public Transform oyunGruplariMerkezi;
    /// <summary>
    /// Rebuilt by DogmaNoktalariniBul. Points already used are retagged, so they drop out of this
    /// list.
    /// </summary>
    public List<Transform> dogmaNoktalari;
    public GameObject yolCollideri;
    public GameObject gunes;
    public Material gokyuzu_gece;
    public Material gokyuzu_sabahaYakin;
    //bina bulma icin gerekli olanlar
    public int hedefBinaNo;
    public GameObject hedefBina;
    public GameObject hedefGostergesi;
    public bool hedefBinaBelirlendiMi;
    [Header("OYUN BİTERKEN")]
    public string oyunuBitirenAracIsmi;
    public bool oyunuKazandikMi;


    private void Awake()
    {
        // Each tag must be on an object that carries the matching component. These references are
        // used later by ArayuzuDuzenle, YarisciSiralama and OyunBitirilsin.
        kod_Arayuz_Oyunici = GameObject.FindGameObjectWithTag("Arayuz").GetComponent<Kod_Arayuz_Oyunici>();
        kod_SesMerkezi = GameObject.FindGameObjectWithTag("SesMerkezi").GetComponent<Kod_SesMerkezi>();
        // Must run first. It activates the level group whose spawn points, checkpoints and
        // buildings the later steps find by tag, and tag searches skip inactive objects.
        OyunGrubunuAktifle(PlayerPrefs.GetInt("SecilenOyunNo"), PlayerPrefs.GetString("SecilenOyunTuru"));
        OyunTipiBelirle();
        // Time of day and weather are applied only in race sessions.
        if (oyunTipi == OyunTipi.Yaris) { GunuHavayiDuzenle(); }
        OyunTuruBelirle();
        // Spawning comes after OyunTuruBelirle because it reads oyunTuru for the helicopter choice
        // and for the Vitesli and Kaydirma car setups.
        ArabalariDuzenleOlustur();
        ArayuzuDuzenle();
        OyunuBaslatArtik();
    }
    void OyunuBaslatArtik()
    {
        oyunDurumu = OyunDurumu.Hazirlandi;
    }
    private void Update()
    {
        // Set every frame so the device screen does not dim during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (siralamaYapilsinMi) { YarisciSiralama(); }
    }
    /// <summary>
    /// Persists only the "kalinanBolum" key; any other kayitTuru is ignored.
    /// </summary>
    public void HafizayaKaydet(string kayitTuru, int kayitDegeri)
    {
        switch (kayitTuru)
        {
            case "kalinanBolum":
                PlayerPrefs.SetInt("kalinanBolum", kayitDegeri);
                break;
        }
    }
    public void OyunGrubunuAktifle(int grupNo, string oyunTurumuz)
    {
        // Looks up a child named after the mode, then that child's child named
        // "<grupNo>_<mode>_OG". For example, 3 and "TurAtma" give "3_TurAtma_OG". Both names must
        // exist in the hierarchy.
        Transform gelenGrup = oyunGruplariMerkezi.FindChild(oyunTurumuz);
        GameObject secilenGrup = gelenGrup.FindChild(grupNo.ToString() + "_" + oyunTurumuz + "_OG").gameObject;
        secilenGrup.SetActive(true);
        // Spawn points are gathered right after activation, so those of the newly active group are
        // included.
        DogmaNoktalariniBul();
    }
    void DogmaNoktalariniBul()//olusturulacak arabalar hep dogma noktalarindan cikarilarak devam eder
    {
        // Called again after each spawn. The list is cleared and rebuilt, so points retagged to
        // "XdogmaNoktasi" disappear from it.
        GameObject[] dogmaStandlari = GameObject.FindGameObjectsWithTag("dogmaNoktasi");
        dogmaNoktalari.Clear();
        foreach (GameObject kontroldekiDogmaNoktasi in dogmaStandlari)
        {
            dogmaNoktalari.Add(kontroldekiDogmaNoktasi.transform);
        }
    }
    void OyunTipiBelirle()
    {
        string HafizadanCekilenOyunTipi = PlayerPrefs.GetString("SecilenOyunTipi");
        // An unrecognised or missing value leaves oyunTipi at its Inspector value.
        switch (HafizadanCekilenOyunTipi)
        {
            case "Serbest":
                oyunTipi = OyunTipi.Serbest;
                break;
            case "Yaris":
                oyunTipi = OyunTipi.Yaris;
                break;
        }
    }
    void OyunTuruBelirle()
    {
        string HafizadanCekilenOyunTuru = PlayerPrefs.GetString("SecilenOyunTuru");
        // Each mode decides whether the road collider is on, whether live ranking runs and which
        // scene lookups are needed. TurAtma leaves the road collider as it is.
        switch (HafizadanCekilenOyunTuru)
        {
            case "Arabayla":
                oyunTuru = OyunTuru.Arabayla;
                yolCollideri.SetActive(false);
                siralamaYapilsinMi = false;
                break;
            case "Helikopterle":
                oyunTuru = OyunTuru.Helikopterle;
                yolCollideri.SetActive(false);
                siralamaYapilsinMi = false;
                break;
            case "TurAtma":
                oyunTuru = OyunTuru.TurAtma;
                siralamaYapilsinMi = true;
                // The lap count defaults to 1 when no value was stored.
                oyunLapSayisi = PlayerPrefs.GetInt("Secilen_TURsayisi", 1);
                GetKontrolNoktalari();
                break;
            case "Vitesli":
                oyunTuru = OyunTuru.Vitesli;
                yolCollideri.SetActive(true);
                siralamaYapilsinMi = true;
                GetKontrolNoktalari();
                break;
            case "Sureli":
                oyunTuru = OyunTuru.Sureli;
                yolCollideri.SetActive(true);
                siralamaYapilsinMi = false;
                GetKontrolNoktalari();
                break;
            case "BinaBulma":
                oyunTuru = OyunTuru.BinaBulma;
                yolCollideri.SetActive(false);
                siralamaYapilsinMi = false;
                HedefBinaBul();
                break;
            case "Kaydirma":
                oyunTuru = OyunTuru.Kaydirma;
                yolCollideri.SetActive(true);
                siralamaYapilsinMi = false;
                GetKontrolNoktalari();
                break;
        }
    }
    void GetKontrolNoktalari()
    {
        // Takes the first active object tagged "kontNokGrubu". If none is active,
        // KontrolNoktaGrubu keeps its previous value.
        GameObject[] cpgruplari = GameObject.FindGameObjectsWithTag("kontNokGrubu");
        foreach (GameObject cpGrup in cpgruplari)
        {
            if (cpGrup.activeInHierarchy)
            {
                KontrolNoktaGrubu = cpGrup.transform;
                break;
            }
        }
        // The result includes the group's own Transform, which is skipped below, and every deeper
        // descendant, each of which must carry Kod_CheckPoint.
        Transform[] tumCP = KontrolNoktaGrubu.GetComponentsInChildren<Transform>();
        KontrolNoktalari.Clear();
        int cpNo = 0;
        foreach (Transform checkPoint in tumCP)
        {
            if (checkPoint != KontrolNoktaGrubu)
            {
                Kod_CheckPoint cp = checkPoint.GetComponent<Kod_CheckPoint>();
                // Numbers start at 1 and follow hierarchy order, so the third checkpoint found
                // gets 3.
                cp.checkPointNumarasi = cpNo + 1;
                KontrolNoktalari.Add(checkPoint);
                cpNo++;
            }
        }
    }
    void YarisciSiralama()
    {

        if (olusturulanTumArabalarListesi.Count > 1)
        {
            // Vehicles without the AI or oyuncu tag rank with value 0. Negating CompareTo sorts in
            // descending order: values 12, 5 and 8 end up as 12, 8, 5, so the highest
            // siralamaDegeri leads.
            olusturulanTumArabalarListesi.Sort(delegate (Transform araba1, Transform araba2)
            {
                float ilkSiralamaDegeri = 0, ikinciSiralama_Degeri = 0;
                if (araba1.tag == "AI" || araba1.tag == "oyuncu")
                {
                    VehicleParent araba1CY = araba1.GetComponent<VehicleParent>();
                    ilkSiralamaDegeri = araba1CY.siralamaDegeri;
                }
                if (araba2.tag == "AI" || araba2.tag == "oyuncu")
                {
                    VehicleParent araba2CY = araba2.GetComponent<VehicleParent>();
                    ikinciSiralama_Degeri = araba2CY.siralamaDegeri;
                }
                return (-ilkSiralamaDegeri.CompareTo(ikinciSiralama_Degeri));
            }
           );
            //siralama bilgisi olustur oyuncunun bulundugu sirayi kendi icinde kaydet
            for (int i = 0; i < olusturulanTumArabalarListesi.Count; i++)
            {
                if (olusturulanTumArabalarListesi[i].tag == "oyuncu")
                {
                    oyuncuKacinciSirada = i + 1;
                    break;
                }
            }
        }
        else
        {
            // With one vehicle or none there is nothing to rank, so ranking stops for the rest of
            // the session and the player shows as first.
            siralamaYapilsinMi = false;
            oyuncuKacinciSirada = 1;
        }
        // The label shows place over total; for example, the player at index 2 of 4 vehicles shows
        // "3/4".
        kod_Arayuz_Oyunici.lbl_sira.text = oyuncuKacinciSirada.ToString() + "/" + olusturulanTumArabalarListesi.Count.ToString();


    }
    void ArabalariDuzenleOlustur()
    {
        // Free play spawns only one player vehicle. Races always spawn a car, never a helicopter,
        // plus the AI cars.
        if (oyunTipi == OyunTipi.Serbest)
        {
            if (oyunTuru == OyunTuru.Helikopterle)//helikopter secildiyse onu ekrana getir
            {
                SecilenHelikopteriOlustur();
            }
            else//arabalara dayali cesitli oyunlar
            {
                SecilenArabayiOlustur();
            }
        }
        else //yaris ise
        {
            SecilenArabayiOlustur(); YapayArabalariDuzenleOlustur();
        }

    }
    void SecilenArabayiOlustur()
    {
        // SecilenAracNumarasi is a 0-based index into the car prefab list.
        GameObject secilenAraba = tumArabalarListesi[PlayerPrefs.GetInt("SecilenAracNumarasi")].gameObject;
        // The int overload of Random.Range excludes its upper bound, so with 4 spawn points this
        // picks 0, 1 or 2.
        int secilenDogmaNoktasiNo = Random.Range(0, dogmaNoktalari.Count - 1);
        GameObject olusturulanArabamiz = Instantiate(secilenAraba, dogmaNoktalari[secilenDogmaNoktasiNo].position, dogmaNoktalari[secilenDogmaNoktasiNo].rotation) as GameObject;
        // The oyuncu tag is what YarisciSiralama uses to find the player's place.
        olusturulanArabamiz.transform.tag = "oyuncu";
        var arabaparent = olusturulanArabamiz.GetComponent<VehicleParent>();
        arabaparent.arabaIsmi = PlayerPrefs.GetString("Secilen_OyuncuIsmi", "Oyuncu");
        olusturulanArabamiz.GetComponent<VehicleAssist>().enabled = true;
        if (oyunTuru == OyunTuru.Vitesli)//eger oyun turu vitesli ise arabayi manuel hale getir
        {
            Transmission arabaVites = olusturulanArabamiz.GetComponentInChildren<Transmission>();
            // Switches to a manual gearbox, and the brake no longer doubles as reverse.
            arabaVites.automatic = false;
            arabaparent.brakeIsReverse = false;
        }
        else if (oyunTuru == OyunTuru.Kaydirma)
        {
            // Front wheels (tag "teker_on") get sideways grip 4 against 2 for the rear, while rear
            // forward friction is higher, 8 against 7.
            Wheel[] arabatekerleri = olusturulanArabamiz.GetComponentsInChildren<Wheel>();
            foreach (Wheel teker in arabatekerleri)
            {
                if (teker.transform.tag == "teker_on")
                {
                    teker.forwardFriction = 7;
                    teker.sidewaysFriction = 4;
                }
                else
                {
                    teker.forwardFriction = 8;
                    teker.sidewaysFriction = 2;
                }
            }
        }
        olusturulanTumArabalarListesi.Add(olusturulanArabamiz.transform);
        // The camera follows the first child of the car's "araba kamera icin" object. Initialize
        // is called only after the target is set.
        Camera.main.gameObject.GetComponent<CameraControl>().target = olusturulanArabamiz.transform.FindChild("araba kamera icin").GetChild(0);
        Camera.main.gameObject.GetComponent<CameraControl>().Initialize();
        // Retagging the used point and rebuilding the list keeps the AI cars spawned next from
        // taking the same spot.
        dogmaNoktalari[secilenDogmaNoktasiNo].tag = "XdogmaNoktasi";
        DogmaNoktalariniBul();
    }
    void SecilenHelikopteriOlustur()
    {
        GameObject secilenHelikopter = tumHelikopterlerListesi[PlayerPrefs.GetInt("SecilenAracNumarasi")].gameObject;
        int secilenDogmaNoktasiNo = Random.Range(0, dogmaNoktalari.Count - 1);
        GameObject olusturulanHelikopterimiz = Instantiate(secilenHelikopter, dogmaNoktalari[secilenDogmaNoktasiNo].position, dogmaNoktalari[secilenDogmaNoktasiNo].rotation) as GameObject;
        olusturulanHelikopterimiz.transform.tag = "oyuncu";
        // The spawn point's rotation is passed to Kod_Helikopter.
        olusturulanHelikopterimiz.GetComponent<Kod_Helikopter>().doguncaDonusRotasyonum = dogmaNoktalari[secilenDogmaNoktasiNo].rotation;
        olusturulanTumArabalarListesi.Add(olusturulanHelikopterimiz.transform);
        Camera.main.transform.position = dogmaNoktalari[secilenDogmaNoktasiNo].position;
        // Helicopters use Kod_Kamera instead of CameraControl. The camera starts at the spawn
        // point and follows the first child of "heli kamera icin".
        Camera.main.gameObject.GetComponent<CameraControl>().enabled = false;
        Camera.main.gameObject.GetComponent<Kod_Kamera>().enabled = true;
        Camera.main.gameObject.GetComponent<Kod_Kamera>().car = olusturulanHelikopterimiz.transform.FindChild("heli kamera icin").GetChild(0);
        Camera.main.gameObject.GetComponent<Kod_Kamera>().distance = 4;
        Camera.main.gameObject.GetComponent<Kod_Kamera>().height = 1;
        Camera.main.gameObject.GetComponent<Kod_Kamera>().heightDamping = 100;
        Camera.main.gameObject.GetComponent<Kod_Kamera>().rotationDamping = 10;

    }

    void YapayArabalariDuzenleOlustur()
    {
        // The stored count only decides whether AI cars are spawned at all. How many are created
        // comes from the number of underscores in the list string.
        int yapayZekaSayisi = PlayerPrefs.GetInt("Secilen_yapayZekaSayisi");
        if (yapayZekaSayisi > 0)
        {
            string yapayZekaTumNumaralar = PlayerPrefs.GetString("Secilen_yapayZekaTumNumaralar");// "2_3_5_6_9_";
            int ayirma_Sayisi = 0;
            foreach (char karakter in yapayZekaTumNumaralar)
            {
                if (karakter == '_')
                {
                    ayirma_Sayisi++;
                }
            }
            // Each pass parses the token before the first underscore and then drops it. For
            // "2_3_5_" this spawns cars for 2, then 3, then 5, leaving an empty string.
            for (int i = 0; i < ayirma_Sayisi; i++)
            {
                int tumOyuncularListesindekiSira = 1;//bu degeri bakilan rakamlar ile filtreleyerek hangi rakam geldiyse onu olusturmaya yarayacak
                int.TryParse(yapayZekaTumNumaralar.Substring(0, yapayZekaTumNumaralar.IndexOf("_")), out tumOyuncularListesindekiSira);
                // Tokens are 1-based, so token 2 selects tumArabalarListesi[1].
                GameObject secilenAraba = tumArabalarListesi[tumOyuncularListesindekiSira - 1].gameObject;
                int secilenDogmaNoktasiNo = Random.Range(0, dogmaNoktalari.Count - 1);
                GameObject olusturulanYapayArabamiz = Instantiate(secilenAraba, dogmaNoktalari[secilenDogmaNoktasiNo].position, dogmaNoktalari[secilenDogmaNoktasiNo].rotation) as GameObject;
                // AI cars are driven by FollowAI and join the ranked list. They keep their
                // prefab's tag, which the ranking comparer reads.
                olusturulanYapayArabamiz.GetComponent<FollowAI>().enabled = true;
                olusturulanTumArabalarListesi.Add(olusturulanYapayArabamiz.transform);
                yapayZekaTumNumaralar = yapayZekaTumNumaralar.Substring(yapayZekaTumNumaralar.IndexOf("_") + 1);
                // The same spawn-point retagging as for the player car.
                dogmaNoktalari[secilenDogmaNoktasiNo].tag = "XdogmaNoktasi";
                DogmaNoktalariniBul();
            }
        }
    }
    void ArayuzuDuzenle()
    {
        kod_Arayuz_Oyunici.ArayuzuDuzenle();
    }
    void HedefBinaBul()
    {
        // Takes the first "pBina" object whose Kod_BinaPrefabi number matches the stored target.
        hedefBinaNo = PlayerPrefs.GetInt("Secilen_hedefBinaNo");
        GameObject[] tumBinalar = GameObject.FindGameObjectsWithTag("pBina");
        foreach (GameObject bina in tumBinalar)
        {
            if (bina.GetComponent<Kod_BinaPrefabi>().binanumarasi == hedefBinaNo)
            {
                hedefBina = bina;
                break;
            }
        }
        // The retag marks the target for tag-based lookups. Every Kod_RadarArrows on the main
        // camera is then switched on and points at objects with its configured tag.
        hedefBina.tag = "HedefBina";
        Kod_RadarArrows[] kameradakiRadarlar = Camera.main.GetComponents<Kod_RadarArrows>();
        foreach (Kod_RadarArrows radar in kameradakiRadarlar)
        {
            radar.enabled = true;
        }
        hedefBinaBelirlendiMi = true;
    }
    void GunuHavayiDuzenle()
    {
        // Value 0 keeps the scene's default lighting. Value 1 dims the sun to 0.3 with the night
        // skybox, and 2 sets 0.6 with the near-morning skybox.
        switch (PlayerPrefs.GetInt("Secilen_gunVakti"))
        {
            case 0: //gun ort acik
                break;
            case 1: //anlut karanlik
                gunes.GetComponent<Light>().intensity = 0.3f;
                RenderSettings.ambientLight = Color.gray;
                RenderSettings.skybox = gokyuzu_gece;
                break;
            case 2: //cok parlak
                gunes.GetComponent<Light>().intensity = 0.6f;
                RenderSettings.ambientLight = Color.gray;
                RenderSettings.skybox = gokyuzu_sabahaYakin;

                break;
        }
        // The rain effects are the first or second child of the main camera's first child. Value 3
        // turns on scene fog, and 0 or any other value changes nothing.
        switch (PlayerPrefs.GetInt("Secilen_havaDurumu"))
        {
            case 0://cok acik yagmuru kapa
                break;
            case 1://yagmur cok aciik
                Camera.main.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                break;
            case 2://acik hafif yagmur
                Camera.main.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                break;
            case 3://sisli
                RenderSettings.fog = true;
                break;
        }
    }

    public void OyunBitirilsin(bool kazandikMi, int sebep, string oyunuBitirenArac)
    {
        oyunuKazandikMi = kazandikMi;
        // sebep is only logged.
        Debug.Log("oyun bitirilsin dendi. Sebep No: " + sebep);
        oyunuBitirenAracIsmi = oyunuBitirenArac;
        oyunDurumu = OyunDurumu.OyunBitti;
        // The player's car is read from the in-game UI. Zeroing all four inputs stops it from
        // responding once the game is over.
        VehicleParent playerCarScript = kod_Arayuz_Oyunici.arabamiz.GetComponent<VehicleParent>();
        playerCarScript.accelInput = 0; playerCarScript.brakeInput = 0; playerCarScript.ebrakeInput = 0; playerCarScript.steerInput = 0;
        // Sound 2 plays on a win and sound 1 on a loss.
        if (oyunuKazandikMi)
        {
            kod_SesMerkezi.IstenenSesiCalistir(2);
            // Marks the level as passed under "<region>_<level>_gecildiMi"; for example, region A
            // and level 4 give "A_4_gecildiMi". Kod_OyunNoButonu reads the same key to show the
            // level as completed.
            PlayerPrefs.SetInt(PlayerPrefs.GetString("SecilenOyunBolgesi") + "_" + PlayerPrefs.GetInt("SecilenOyunNo").ToString() + "_gecildiMi", 1);
        }
        else
        {
            kod_SesMerkezi.IstenenSesiCalistir(1);
        }
        switch (oyunTuru)
        {
            case OyunTuru.Arabayla:
                break;
            case OyunTuru.Helikopterle:
                break;
            case OyunTuru.TurAtma:
                break;
            case OyunTuru.Vitesli:
                break;
            case OyunTuru.Sureli:
                break;
            case OyunTuru.BinaBulma:
                break;
            case OyunTuru.Kaydirma:
                break;
        }
    }
    public enum OyunTipi { Serbest, Yaris }
    public enum OyunTuru { Arabayla, Helikopterle, TurAtma, Vitesli, Sureli, BinaBulma, Kaydirma }
    /// <summary>
    /// Awake ends in Hazirlandi and OyunBitirilsin sets OyunBitti. No other state is assigned in
    /// this class.
    /// </summary>
    public enum OyunDurumu { Hazirlaniyor, Hazirlandi, Oynaniyor, Durduruldu, OyunBitti, BinaOkunuyor }
    public enum KontrolTuru { klavye, dokunmatik }
    public enum AracYonlendirmeTuru { yonButonlari, direksiyon, ivmeSensoru, klavye }
}
