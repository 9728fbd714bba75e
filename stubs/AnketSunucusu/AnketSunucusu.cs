// Survey server stand-in: the game's server is not rebuilt. This small HTTP server on this machine
// (loopback only, port 8089 unless an argument gives another) answers what the menu asks, reached
// through the http_proxy setting:
//   GET  /test.txt                answers 200
//   POST /secim_anket_giris.php   "basarili" for komut=veriGonder with a non-empty Ad, Yas and
//                                 soru1..soruN; "hata" when one is missing or empty
// It prints each survey it takes.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class AnketSunucusu
{
    readonly TcpListener dinleyici;
    public int Port => ((IPEndPoint)dinleyici.LocalEndpoint).Port;

    /// <summary>Port 0 takes a free one.</summary>
    public AnketSunucusu(int port)
    {
        dinleyici = new TcpListener(IPAddress.Loopback, port);
        dinleyici.Start();
        new Thread(Dinle) { IsBackground = true }.Start();
    }

    public static void Main(string[] args)
    {
        var sunucu = new AnketSunucusu(args.Length > 0 ? int.Parse(args[0]) : 8089);
        Console.WriteLine("Anket sunucusu (yerine gecen) http://127.0.0.1:" + sunucu.Port + "/ dinliyor");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Durdur() => dinleyici.Stop();

    void Dinle()
    {
        try
        {
            while (true)
            {
                var istemci = dinleyici.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Karsila(istemci));
            }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }

    void Karsila(TcpClient istemci)
    {
        using (istemci)
        {
            var akis = istemci.GetStream();
            var okuyucu = new StreamReader(akis, Encoding.ASCII);
            string[] istek = okuyucu.ReadLine()?.Split(' ');
            if (istek == null || istek.Length < 2) return;
            int uzunluk = 0;
            for (string satir; !string.IsNullOrEmpty(satir = okuyucu.ReadLine());)
                if (satir.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) uzunluk = int.Parse(satir.Substring(15).Trim());
            var govde = new char[uzunluk];
            for (int okunan = 0, n; okunan < uzunluk && (n = okuyucu.Read(govde, okunan, uzunluk - okunan)) > 0;) okunan += n;

            // Vekil (proxy) uzerinden gelen istekte adres tam yazilir.
            string yol = istek[1].StartsWith("/") ? istek[1] : new Uri(istek[1]).AbsolutePath;
            var (kod, yanit) = Yanitla(istek[0], yol, new string(govde));
            byte[] icerik = Encoding.UTF8.GetBytes(yanit);
            string baslik = $"HTTP/1.1 {kod} {(kod == 200 ? "OK" : "Not Found")}\r\nContent-Type: text/plain; charset=utf-8\r\n" +
                            $"Content-Length: {icerik.Length}\r\nConnection: close\r\n\r\n";
            akis.Write(Encoding.ASCII.GetBytes(baslik));
            akis.Write(icerik);
        }
    }

    static (int, string) Yanitla(string yontem, string yol, string govde)
    {
        if (yontem == "GET" && yol == "/test.txt") return (200, "ok");
        if (yontem != "POST" || yol != "/secim_anket_giris.php") return (404, "bulunamadi");

        var alanlar = govde.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
            .ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
        int soruSayisi = alanlar.Keys.Count(k => k.StartsWith("soru"));
        var gerekenler = new[] { "Ad", "Yas" }.Concat(Enumerable.Range(1, Math.Max(1, soruSayisi)).Select(i => "soru" + i));
        bool tamam = alanlar.TryGetValue("komut", out string komut) && komut == "veriGonder"
                     && gerekenler.All(k => alanlar.TryGetValue(k, out string deger) && deger.Trim() != "");
        if (!tamam) return (200, "hata");
        Console.WriteLine("anket alindi: " + string.Join(", ", alanlar.Where(a => a.Key != "komut").Select(a => a.Key + "=" + a.Value)));
        return (200, "basarili");
    }
}
