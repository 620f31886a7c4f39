/*
 * Keeps the user's language, registration details, verification flag and first-run date as one
 * JSON file under the per-user application-data folder. Load and Save each read or write the whole
 * object at once, and neither ever throws to the caller.
 */
using System;
using System.IO;
using System.Text.Json;

namespace QuaraNex;

/// <summary>Kayıtlı ayarlar: %APPDATA%\QuaraNex\settings.json (JSON).</summary>
public class AppSettings
{
    public string Language { get; set; } = "";
    public string RegName { get; set; } = "";
    public string RegCode { get; set; } = "";
    public bool RegVerified { get; set; }
    public string FirstRunDate { get; set; } = "";   // deneme başlangıcı, "yyyy-MM-dd"

    static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuaraNex", "settings.json");

    /// <summary>Dosya yoksa ya da okunamıyorsa varsayılanlar döner.</summary>
    public static AppSettings Load()
    {
        // A missing file or folder, or malformed JSON, lands in the catch. A file holding just the
        // JSON literal null deserializes to null, which the ?? turns into defaults as well.
        try { return JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(FilePath)) ?? new(); }
        catch { return new(); }
    }

    public void Save()
    {
        try
        {
            // WriteAllText does not create missing folders, so the QuaraNex folder is made first;
            // this is harmless when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(this));
        }
        catch { }   // yazılamazsa program çalışmaya devam eder
    }
}
