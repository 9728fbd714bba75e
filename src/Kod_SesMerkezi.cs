/*
 * Plays background music and one-shot effects according to the MuzikAyari and SesAyari flags in
 * PlayerPrefs, both off unless stored as 1. Music plays at volume 0.05, and the main-menu clip is
 * assigned only when anaMenudeMiyiz is set. SesAyarlariniGuncelle reruns Start to apply changed
 * settings.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Kod_SesMerkezi : MonoBehaviour {
    public List<AudioClip> sesListesi_Genel;
    public List<AudioClip> sesListesi_arkaPlan;

    public bool anaMenudeMiyiz;
    public bool sesAcikMi;
    
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("MuzikAyari", 0) == 1)
        {
            if (anaMenudeMiyiz)
            {                
                GetComponent<AudioSource>().clip = sesListesi_arkaPlan[0];//Anamenu muzigi
            }
            else
            {

            }
            GetComponent<AudioSource>().volume = 0.05f;
            GetComponent<AudioSource>().Play();
        }
        else
        {
            GetComponent<AudioSource>().Stop();
        }

        if (PlayerPrefs.GetInt("SesAyari", 0)==1)
        {
            sesAcikMi = true;
        }
        else
        {
            sesAcikMi = false;
        }
    }

    public void IstenenSesiCalistir(int sesIndeksi)
    {
        if (sesAcikMi)
        {
            // sesIndeksi indexes sesListesi_Genel. Effects are skipped while sound is off.
            GetComponent<AudioSource>().PlayOneShot(sesListesi_Genel[sesIndeksi]);
        }
    }
    public void SesAyarlariniGuncelle()
    {
        Start();
    }
}
