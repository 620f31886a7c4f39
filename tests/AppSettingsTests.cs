/*
 * Checks that settings survive a Save and Load round trip, and that a missing or malformed file
 * loads as all defaults. Each test first points the config location at a new temp folder through
 * XDG_CONFIG_HOME, so reads and writes stay away from real settings.
 */
using System;
using System.IO;
using Xunit;

namespace QuaraNex.Tests;

public class AppSettingsTests
{
    // On Linux ApplicationData follows XDG_CONFIG_HOME: point it at a new temp folder, never the user's own
    static string UseTempConfig()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        // Returns the path AppSettings will use under that folder, so a test can write the file
        // directly.
        return Path.Combine(dir, "QuaraNex", "settings.json");
    }

    [Fact]
    public void SavedValuesComeBackOnLoad()
    {
        UseTempConfig();
        var s = AppSettings.Load();
        s.Language = "de"; s.RegName = "Ada"; s.RegCode = "CODE-1"; s.RegVerified = true; s.FirstRunDate = "2026-12-01";
        s.Save();

        var t = AppSettings.Load();
        Assert.Equal(("de", "Ada", "CODE-1", true, "2026-12-01"), (t.Language, t.RegName, t.RegCode, t.RegVerified, t.FirstRunDate));
    }

    [Fact]
    public void MissingOrCorruptFileLoadsDefaults()
    {
        string file = UseTempConfig();
        var missing = AppSettings.Load();
        Assert.Equal(("", "", "", false, ""), (missing.Language, missing.RegName, missing.RegCode, missing.RegVerified, missing.FirstRunDate));

        Directory.CreateDirectory(Path.GetDirectoryName(file)!);
        // Truncated JSON makes the deserializer throw, which tests the catch path rather than the
        // null-result path.
        File.WriteAllText(file, "{ \"RegVerified\": tr");
        var corrupt = AppSettings.Load();
        Assert.Equal(("", "", "", false, ""), (corrupt.Language, corrupt.RegName, corrupt.RegCode, corrupt.RegVerified, corrupt.FirstRunDate));
    }
}
