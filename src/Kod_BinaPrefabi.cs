using UnityEngine;

/// <summary>
/// A building the player can read about. While the player's vehicle touches it, the game HUD may
/// offer its info; touching the target building of a find-the-building level wins that level.
/// </summary>
public class Kod_BinaPrefabi : MonoBehaviour {
    public int binanumarasi;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag != "oyuncu")
        {
            return;
        }
        Kod_Arayuz_Oyunici kod_Arayuz_Oyunici = GameObject.FindGameObjectWithTag("Arayuz").GetComponent<Kod_Arayuz_Oyunici>();
        kod_Arayuz_Oyunici.binaBilgigorulebilirMi = true;
        kod_Arayuz_Oyunici.dokundugumuzBinaNo = binanumarasi;
        kod_Arayuz_Oyunici.dokundugumuzBina = transform;

        //hedef binaya ulasildi
        Kod_OyunMerkezi kod_OyunMerkezi = kod_Arayuz_Oyunici.kod_OyunMerkezi;
        if (tag == "HedefBina" && kod_OyunMerkezi.oyunDurumu == Kod_OyunMerkezi.OyunDurumu.Oynaniyor)
        {
            kod_OyunMerkezi.OyunBitirilsin(true, 4, other.GetComponent<VehicleParent>().arabaIsmi);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "oyuncu")
        {
            GameObject.FindGameObjectWithTag("Arayuz").GetComponent<Kod_Arayuz_Oyunici>().binaBilgigorulebilirMi = false;
        }
    }
}
