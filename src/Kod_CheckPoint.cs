using UnityEngine;

/// <summary>
/// A track checkpoint, numbered from 1 by Kod_OyunMerkezi.GetKontrolNoktalari.
/// </summary>
public class Kod_CheckPoint : MonoBehaviour {
    public int checkPointNumarasi;
}
