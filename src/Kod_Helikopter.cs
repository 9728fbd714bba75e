using UnityEngine;

/// <summary>
/// The helicopter's name and price for the selection screen, and the rotation it spawned with so
/// that a reset can turn it back.
/// </summary>
public class Kod_Helikopter : MonoBehaviour {
    public string helikopterIsmi;
    public int helikopterFiyati;
    public Quaternion doguncaDonusRotasyonum;

    public void HelikopterYenile()
    {
        //dogdugu andaki donusune geri cevrilir
        transform.rotation = doguncaDonusRotasyonum;
    }
}
