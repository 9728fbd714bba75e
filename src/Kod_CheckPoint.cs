using UnityEngine;

/// <summary>
/// A track checkpoint, numbered from 1 by Kod_OyunMerkezi.GetKontrolNoktalari. A vehicle counts
/// only its next checkpoint in order: each raises its siralamaDegeri by one, and the last one of
/// the track completes a lap. The first vehicle to complete the level's laps ends the game; in a
/// Kaydirma level the player's finish wins only once the drift target is met (kaymaYeterliMi).
/// </summary>
public class Kod_CheckPoint : MonoBehaviour {
    public int checkPointNumarasi;

    void OnTriggerEnter(Collider other)
    {
        VehicleParent arac = other.GetComponent<VehicleParent>();
        if (arac == null)
        {
            return;
        }
        Kod_OyunMerkezi kod_OyunMerkezi = GameObject.FindGameObjectWithTag("OyunMerkezi").GetComponent<Kod_OyunMerkezi>();
        int kontrolNoktasiSayisi = kod_OyunMerkezi.KontrolNoktalari.Count;

        //sadece siradaki kontrol noktasi sayilir
        if (arac.siralamaDegeri % kontrolNoktasiSayisi + 1 != checkPointNumarasi)
        {
            return;
        }
        arac.siralamaDegeri++;

        if (checkPointNumarasi == kontrolNoktasiSayisi)
        {
            arac.gecilenLapSayisi++;
            // Levels without a lap count finish after one lap.
            if (arac.gecilenLapSayisi >= Mathf.Max(1, kod_OyunMerkezi.oyunLapSayisi) && kod_OyunMerkezi.oyunDurumu == Kod_OyunMerkezi.OyunDurumu.Oynaniyor)
            {
                bool kaymaTamamMi = kod_OyunMerkezi.oyunTuru != Kod_OyunMerkezi.OyunTuru.Kaydirma || kod_OyunMerkezi.kod_Arayuz_Oyunici.kaymaYeterliMi;
                kod_OyunMerkezi.OyunBitirilsin(arac.tag == "oyuncu" && kaymaTamamMi, 3, arac.arabaIsmi);
            }
        }
    }
}
