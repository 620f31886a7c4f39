using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace QuaraNex;

/// <summary>Lisans kodunu Gumroad'un lisans doğrulama servisine sorar.</summary>
public static class LicenseVerifier
{
    public enum Result { Valid, Invalid, NetworkError }

    // Doğrulama adresi; yalnızca testler loopback'teki yedek sunucuya çevirir
    internal static string VERIFY_URL = "https://api.gumroad.com/v2/licenses/verify";

    public static async Task<Result> VerifyAsync(string productId, string licenseKey)
    {
        try
        {
            using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["product_id"] = productId, ["license_key"] = licenseKey });
            using var resp = await http.PostAsync(VERIFY_URL, form);
            using var doc = JsonDocument.Parse(await resp.Content.ReadAsStringAsync());
            // Bilinmeyen kod için servis HTTP 404 ve "success": false döner
            return doc.RootElement.TryGetProperty("success", out var ok) && ok.ValueKind == JsonValueKind.True ? Result.Valid : Result.Invalid;
        }
        catch { return Result.NetworkError; }   // bağlantı yok, zaman aşımı ya da okunamayan yanıt
    }
}
