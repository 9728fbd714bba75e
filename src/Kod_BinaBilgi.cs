/*
 * Looks up a building's title and description by building number in a fixed table, where each
 * entry holds three language pairs in order. The three public methods differ only in which pair
 * they ask BinaBilgisi for.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Title and description of each building, by building number, in the three menu languages.
/// Each method returns { title, description }.
/// </summary>
public class Kod_BinaBilgi : MonoBehaviour {
    //bina no -> { baslik, aciklama } sirasiyla Turkce, English, Français
    static readonly Dictionary<int, string[]> binalar = new Dictionary<int, string[]>
    {
        { 1, new[] { "Galata Kulesi", "İstanbul'un en eski kulelerinden biri, 14. yüzyılda yapıldı.",
                     "Galata Tower", "One of Istanbul's oldest towers, built in the 14th century.",
                     "Tour de Galata", "L'une des plus anciennes tours d'Istanbul, bâtie au XIVe siècle." } },
        { 2, new[] { "Ayasofya", "537 yılında tamamlanan büyük kubbeli yapı.",
                     "Hagia Sophia", "The great domed building completed in 537.",
                     "Sainte-Sophie", "Le grand édifice à coupole achevé en 537." } },
        { 3, new[] { "Kız Kulesi", "Üsküdar açıklarında küçük bir adacık üzerindeki kule.",
                     "Maiden's Tower", "A tower on a small islet off Üsküdar.",
                     "Tour de Léandre", "Une tour sur un îlot au large d'Üsküdar." } },
    };

    List<string> BinaBilgisi(int binaNo, int dilSirasi)
    {
        // The dictionary indexer throws KeyNotFoundException for any number other than 1, 2 or 3.
        string[] bilgiler = binalar[binaNo];
        // Language i reads entries 2i and 2i+1. For example, 1 reads entries 2 and 3, "Galata
        // Tower" and its description. Each call returns a new list.
        return new List<string> { bilgiler[dilSirasi * 2], bilgiler[dilSirasi * 2 + 1] };
    }

    public List<string> BinaBilgileriDondur_Turkce(int binaNo)
    {
        // Turkish is pair 0.
        return BinaBilgisi(binaNo, 0);
    }

    public List<string> BinaBilgileriDondur_English(int binaNo)
    {
        // English is pair 1.
        return BinaBilgisi(binaNo, 1);
    }

    public List<string> BinaBilgileriDondur_Francais(int binaNo)
    {
        // French is pair 2.
        return BinaBilgisi(binaNo, 2);
    }
}
