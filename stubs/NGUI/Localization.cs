// NGUI stand-in: Localization reads Resources/Localization.txt, a CSV "KEY,<language>,...".
using System;
using System.IO;
using System.Linq;

public static class Localization
{
    static string[] languages;
    static string[][] rows;
    static string chosen;

    /// <summary>Defaults to the first language of the file.</summary>
    public static string language
    {
        get { Load(); return chosen ?? languages[0]; }
        set { chosen = value; }
    }

    /// <summary>The key's text in the current language; the key itself when it has none.</summary>
    public static string Get(string key)
    {
        Load();
        int column = Array.IndexOf(languages, language) + 1;
        var row = rows.FirstOrDefault(r => r[0] == key);
        return row != null && column > 0 && column < row.Length ? row[column] : key;
    }

    static void Load()
    {
        if (rows != null) return;
        var lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.txt"))
            .Where(l => l.Trim().Length > 0).Select(l => l.Split(',')).ToArray();
        languages = lines[0].Skip(1).ToArray();
        rows = lines.Skip(1).ToArray();
    }
}
