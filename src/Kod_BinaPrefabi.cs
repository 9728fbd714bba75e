using UnityEngine;

/// <summary>
/// A building the player can read about, found by its number.
/// </summary>
public class Kod_BinaPrefabi : MonoBehaviour {
    public int binanumarasi;
}
