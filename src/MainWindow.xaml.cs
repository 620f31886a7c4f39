/*
 * Implements the main window of a tool that finds which processes hold a chosen file or folder
 * open, and that ends those processes, deletes, renames or moves the target. Every path (button,
 * folder dialog, drag-and-drop or shell start path) goes through SetTarget, which checks the path
 * exists, stores it in _target and runs Scan. Scan refills the bound _items list from LockFinder,
 * and the kill, delete and move actions reuse that list to retry a failing operation once. Every
 * destructive action first passes HasTarget and then ActionAllowed, which checks the license or
 * trial state kept in the saved AppSettings. The rest builds the buy, register, trial and about
 * dialogs in code and checks a remote JSON file for a newer version.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace QuaraNex;

public partial class MainWindow : Window
{
    // ============== Lisans / deneme / buton mantığı ==============
    const string SURUM = "1.0.6";
    /// <summary>
    /// Sent with the entered code to LicenseVerifier.VerifyAsync when a non-admin code is
    /// registered.
    /// </summary>
    const string PRODUCT_ID = "YOUR_GUMROAD_PRODUCT_ID";
    // --- Ödeme bağlantısı ---
    const string SATIN_AL_URL = "https://store.example/l/product";
    /// <summary>
    /// Shown verbatim as the large price text in the buy window, so it must already include its
    /// currency sign.
    /// </summary>
    const string SATIN_AL_FIYAT = "$5";
    /// <summary>
    /// Trial length in days; TrialDaysLeft, the trial message and the trial progress bar maximum
    /// all use it.
    /// </summary>
    const int DENEME_GUN = 30;
    // Admin (yönetici) geçiş kodunun SHA256'sı:
    const string ADMIN_HASH = "ADMIN_CODE_SHA256_PLACEHOLDER";
    // --- Güncelleme kontrolü ---
    const string SURUM_BILGI_URL = "https://www.vendor.example/unlocker-surum.json";
    /// <summary>
    /// Opened by the update button and after the user confirms a manual update prompt.
    /// </summary>
    const string INDIRME_SAYFASI_URL = "https://www.vendor.example/unlocker.html";

    /// <summary>
    /// Loaded once when the window is constructed; each place that changes a setting calls
    /// _s.Save() right after, so changes persist immediately.
    /// </summary>
    readonly AppSettings _s = AppSettings.Load();
    /// <summary>
    /// Must match an entry of Strings.Langs for L to pick the right column; any other value makes L
    /// fall back to column index 1.
    /// </summary>
    string _lang = "en";
    string _target = "";        // currently selected file/folder to unlock
    /// <summary>
    /// ApplyLanguage reads this to rebuild the update button text after a language switch; it stays
    /// empty while no newer version is known.
    /// </summary>
    string _remoteVer = "";     // Güncelleme butonunda gösterilen sürüm (kontrol edilince dolar)
    /// <summary>
    /// Bound to the lockers grid; Scan clears and refills it, and the kill paths work on ToList
    /// snapshots so a rescan does not change the list being processed.
    /// </summary>
    readonly ObservableCollection<LockInfo> _items = new();

    public MainWindow()
    {
        InitializeComponent();
        Title = $"QuaraNex {SURUM} — Ixsalia Apps";
        // The grid is bound before any scan, so items added later appear through collection change
        // notifications.
        GridLockers.ItemsSource = _items;

        // Language
        _lang = _s.Language;
        // Language is chosen in three steps: the saved setting, then the OS UI language, then
        // "en". For example, a saved code missing from Langs with an OS language "de" that is
        // listed gives "de".
        if (Array.IndexOf(Strings.Langs, _lang) < 0)
        {
            string sys = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            _lang = Array.IndexOf(Strings.Langs, sys) >= 0 ? sys : "en";
        }
        // This selection runs before the window is loaded, so CmbLang_SelectionChanged returns at
        // its IsLoaded guard and does not save or re-apply the language.
        foreach (ComboBoxItem it in CmbLang.Items)
            if ((string)it.Tag == _lang) { CmbLang.SelectedItem = it; break; }
        ApplyLanguage();

        // Startup order on load: open any shell-passed path first, then queue the trial window at
        // ApplicationIdle priority so it appears after the main window renders, then run a silent
        // update check.
        Loaded += async (_, __) =>
        {
            // Open via "Unlock with" shell handoff
            if (!string.IsNullOrWhiteSpace(App.StartPath)) SetTarget(App.StartPath);

            // Lisans yoksa deneme penceresi gösterilir
            if (!IsLicensed)
                Dispatcher.BeginInvoke(new Action(ShowTrialWindow), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

            await CheckUpdateAsync(false);   // ping website for a newer version (silent if offline)
        };
    }

    /// <summary>
    /// Returns the key itself when it has no translation, so a missing entry shows the raw key. If
    /// the current language is not in Langs, column 1 is used.
    /// </summary>
    string L(string key)
    {
        if (!Strings.T.TryGetValue(key, out var arr)) return key;
        int i = Array.IndexOf(Strings.Langs, _lang);
        return arr[i < 0 ? 1 : i];
    }

    /// <summary>
    /// Re-sets every localized caption; called at startup and after each language change. The
    /// status text goes back to "Ready" only when no target is set, so the result of a scan is not
    /// overwritten.
    /// </summary>
    void ApplyLanguage()
    {
        LblTagline.Text = L("Tagline");
        BtnFile.Content = L("File");
        BtnFolder.Content = L("Folder");
        LblLockers.Text = L("Lockers");
        ColName.Header = L("ColProcess"); ColPath.Header = L("ColPath");
        BtnScan.Content = L("Scan"); BtnUnlockAll.Content = L("UnlockAll"); BtnKill.Content = L("KillSel");
        BtnDelete.Content = L("Delete"); BtnRename.Content = L("Rename"); BtnMove.Content = L("Move");
        BtnBuy.Content = "💳 " + L("Buy");
        MenuHelp.Header = L("MenuHelp"); MenuBuy.Header = "💳 " + L("Buy"); MenuAbout.Header = L("About"); MenuCheckUpdate.Header = L("MenuCheckUpdate");
        LblDrop.Text = L("DropHint");
        // Keeps the drop hint visible only while nothing is selected; SetTarget and AfterDelete
        // also toggle it.
        LblDrop.Visibility = string.IsNullOrEmpty(_target) ? Visibility.Visible : Visibility.Collapsed;
        UpdateLicenseLabel();
        if (_remoteVer != "")
        {
            BtnUpdate.Content = string.Format(L("UpdateAvailable"), _remoteVer);
            BtnUpdate.Visibility = Visibility.Visible;
        }
        if (string.IsNullOrEmpty(_target)) LblStatus.Text = L("Ready");
    }

    private void CmbLang_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The IsLoaded check stops the selection set in the constructor from saving the setting a
        // second time.
        if (!IsLoaded || CmbLang.SelectedItem is not ComboBoxItem it) return;
        _lang = (string)it.Tag;
        _s.Language = _lang;
        _s.Save();
        ApplyLanguage();
    }

    // ============== Lisans / deneme ==============
    static string Sha(string s) =>
        Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(s.Trim()))).ToLowerInvariant();

    /// <summary>
    /// Trims the stored code, hashes it with SHA-256 and compares the lowercase hex digest to
    /// ADMIN_HASH.
    /// </summary>
    bool IsAdmin => !string.IsNullOrWhiteSpace(_s.RegCode) && Sha(_s.RegCode) == ADMIN_HASH;
    /// <summary>
    /// A code counts as a license only if it is non-blank and either matches the admin hash or was
    /// marked verified by ShowRegisterWindow.
    /// </summary>
    bool IsLicensed => !string.IsNullOrWhiteSpace(_s.RegCode) && (IsAdmin || _s.RegVerified);

    /// <summary>
    /// Parses the stored first-run date with the invariant culture. If it is missing or unreadable,
    /// the method stores today and saves, so the first call starts the trial.
    /// </summary>
    int TrialDaysLeft()
    {
        if (!DateTime.TryParse(_s.FirstRunDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var first))
        {
            first = DateTime.Today;
            _s.FirstRunDate = first.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            _s.Save();
        }
        // Whole elapsed days are subtracted and the result is clamped at zero. For example, with
        // 30 trial days: 10 days in gives 20, 35 days in gives 0 instead of -5.
        return Math.Max(0, DENEME_GUN - (int)(DateTime.Today - first).TotalDays);
    }

    /// <summary>
    /// Checks admin before licensed, because an admin code also satisfies IsLicensed and would
    /// otherwise show the registered-name text.
    /// </summary>
    string LicenseText()
    {
        if (IsAdmin) return L("StatusAdmin");
        if (IsLicensed) return string.Format(L("StatusReg"), _s.RegName);
        return string.Format(L("StatusTrial"), TrialDaysLeft());
    }

    void UpdateLicenseLabel() => LblLicense.Text = LicenseText();

    /// <summary>Unlock/move/delete işlemleri için: lisans varsa ya da deneme sürüyorsa izin verir; aksi halde satın almayı önerir.</summary>
    bool ActionAllowed()
    {
        // Returns false even after the user opens the buy window, so the caller's action is
        // dropped and must be started again once registered.
        if (IsLicensed || TrialDaysLeft() > 0) return true;
        if (MessageBox.Show(L("PaidOnly"), L("Title"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
            ShowBuyWindow();
        return false;
    }

    // ============== Target selection ==============
    private void BtnFile_Click(object sender, RoutedEventArgs e)
    {
        // CheckFileExists makes the dialog refuse names that do not exist, so SetTarget normally
        // receives an existing path.
        var d = new Microsoft.Win32.OpenFileDialog { CheckFileExists = true };
        if (d.ShowDialog(this) == true) SetTarget(d.FileName);
    }
    private void BtnFolder_Click(object sender, RoutedEventArgs e)
    {
        var d = new Microsoft.Win32.OpenFolderDialog();
        if (d.ShowDialog(this) == true) SetTarget(d.FolderName);
    }
    private void Window_Drop(object sender, DragEventArgs e)
    {
        // When several items are dropped, only the first path is used.
        if (e.Data.GetData(DataFormats.FileDrop) is string[] files && files.Length > 0) SetTarget(files[0]);
    }

    void SetTarget(string path)
    {
        // Strips whitespace and surrounding double quotes, which shell-passed or pasted paths can
        // carry, before checking existence.
        path = path.Trim().Trim('"');
        // On a path that does not exist, only the status changes; the previous target and its lock
        // list stay as they were.
        if (!System.IO.File.Exists(path) && !System.IO.Directory.Exists(path))
        { LblStatus.Text = L("NoItem"); return; }
        _target = path;
        TxtPath.Text = path;
        LblDrop.Visibility = Visibility.Collapsed;
        // Scans right away so the grid reflects the new target without a separate click.
        Scan();
    }

    bool HasTarget()
    {
        // Checks existence again because the target may have been removed or renamed outside the
        // program since it was chosen.
        if (!string.IsNullOrEmpty(_target) && (System.IO.File.Exists(_target) || System.IO.Directory.Exists(_target))) return true;
        LblStatus.Text = L("NoItem");
        MessageBox.Show(L("NoItem"), L("Title"), MessageBoxButton.OK, MessageBoxImage.Information);
        return false;
    }

    // ============== Scan & actions ==============
    void Scan()
    {
        // Returns without a message when there is no target; callers that need one check HasTarget
        // first.
        if (string.IsNullOrEmpty(_target)) return;
        LblStatus.Text = L("Scanning");
        _items.Clear();
        foreach (var x in LockFinder.Find(_target)) _items.Add(x);
        // With three lockers found, the status shows the "Found" text formatted with 3; with none
        // it shows "NoLock".
        LblStatus.Text = _items.Count == 0 ? L("NoLock") : string.Format(L("Found"), _items.Count);
    }

    private void BtnScan_Click(object sender, RoutedEventArgs e) { if (HasTarget()) Scan(); }

    /// <summary>Kilitleyen işlemleri onaylatıp sonlandırır.</summary>
    bool KillList(List<LockInfo> list)
    {
        // An empty list counts as success, since there is nothing to end.
        if (list.Count == 0) return true;
        var names = string.Join("\n", list.Select(x => $"{x.Name} (PID {x.Pid})"));
        // Returns false only when the user declines. Kill failures still return true, so callers
        // go on to retry their action.
        if (MessageBox.Show(string.Format(L("ConfirmKill"), names), L("Title"), MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes) return false;
        int n = 0;
        foreach (var x in list) if (LockFinder.Kill(x.Pid)) n++;
        // Counts only the kills that LockFinder reports as successful. For example, two of three
        // ended shows 2.
        LblStatus.Text = string.Format(L("Unlocked"), n);
        return true;
    }

    private void BtnUnlockAll_Click(object sender, RoutedEventArgs e)
    {
        if (!HasTarget() || !ActionAllowed()) return;
        // Rescans first so the list reflects processes at the moment of the click, then rescans
        // after killing to show anything still holding the target.
        Scan();
        if (_items.Count == 0) return;
        KillList(_items.ToList());
        Scan();
    }

    private void BtnKill_Click(object sender, RoutedEventArgs e)
    {
        if (!HasTarget() || !ActionAllowed()) return;
        // Works only on the rows the user selected in the grid; with none selected nothing
        // happens.
        var list = GridLockers.SelectedItems.Cast<LockInfo>().ToList();
        if (list.Count == 0) return;
        KillList(list);
        Scan();
    }

    private void BtnDelete_Click(object sender, RoutedEventArgs e)
    {
        if (!HasTarget() || !ActionAllowed()) return;
        if (MessageBox.Show(string.Format(L("ConfirmDelete"), _target), L("Title"), MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes) return;

        // First tries the delete as is; many targets are not locked and need no process killed.
        if (TryAction(DeleteTarget)) { AfterDelete(); return; }

        // Locked → kill blockers & retry once
        Scan();
        if (_items.Count > 0 && KillList(_items.ToList()) && TryAction(DeleteTarget)) { AfterDelete(); return; }

        // Still locked → schedule delete on next reboot
        if (LockFinder.DeleteOnReboot(_target))
        {
            // Shown both in the status and in a message box, since the target still exists until
            // the next restart.
            LblStatus.Text = L("DeleteLater");
            MessageBox.Show(L("DeleteLater"), L("Title"));
        }
        else LblStatus.Text = string.Format(L("Failed"), _target);
    }

    void DeleteTarget()
    {
        // Directories are deleted recursively. Any exception reaches TryAction, which turns it
        // into a status message.
        if (System.IO.Directory.Exists(_target)) System.IO.Directory.Delete(_target, true);
        else System.IO.File.Delete(_target);
    }

    void AfterDelete()
    {
        LblStatus.Text = L("Deleted");
        // Clearing _target makes HasTarget fail until a new item is chosen, so no later action
        // runs on the deleted path.
        _target = ""; TxtPath.Text = ""; _items.Clear();
        LblDrop.Visibility = Visibility.Visible;
    }

    private void BtnRename_Click(object sender, RoutedEventArgs e)
    {
        if (!HasTarget() || !ActionAllowed()) return;
        // Trailing separators are trimmed so a folder path still gives its own name. For example
        // "C:\a\b\" gives dir "C:\a" and current name "b".
        string dir = System.IO.Path.GetDirectoryName(_target.TrimEnd('\\', '/')) ?? "";
        string cur = System.IO.Path.GetFileName(_target.TrimEnd('\\', '/'));
        string? name = Ask(L("Rename"), L("RenamePrompt"), cur);
        // A closed dialog returns null and, like a blank or unchanged name, cancels the rename.
        if (string.IsNullOrWhiteSpace(name) || name == cur) return;
        string to = System.IO.Path.Combine(dir, name);
        if (!MoveWithRetry(_target, to)) return;
        LblStatus.Text = L("Renamed");
        // Re-selects the renamed item so later actions and the lock list use the new path.
        SetTarget(to);
    }

    private void BtnMove_Click(object sender, RoutedEventArgs e)
    {
        if (!HasTarget() || !ActionAllowed()) return;
        var dlg = new Microsoft.Win32.OpenFolderDialog { Title = L("SelectNew") };
        if (dlg.ShowDialog(this) != true) return;
        // The item keeps its own name and goes under the chosen folder.
        string to = System.IO.Path.Combine(dlg.FolderName, System.IO.Path.GetFileName(_target.TrimEnd('\\', '/')));
        if (!MoveWithRetry(_target, to)) return;
        LblStatus.Text = string.Format(L("Moved"), to);
        SetTarget(to);
    }

    /// <summary>
    /// Uses the same single kill-and-retry step as delete, but there is no reboot fallback. On
    /// false, the status still holds the failure text from TryAction.
    /// </summary>
    bool MoveWithRetry(string from, string to)
    {
        void Move() { if (System.IO.Directory.Exists(from)) System.IO.Directory.Move(from, to); else System.IO.File.Move(from, to); }
        if (TryAction(Move)) return true;
        Scan();
        if (_items.Count > 0 && KillList(_items.ToList()) && TryAction(Move)) return true;
        return false;
    }

    bool TryAction(Action a)
    {
        // Catches every exception type and writes its message to the status line, so the last
        // failure is what the user sees.
        try { a(); return true; }
        catch (Exception ex) { LblStatus.Text = string.Format(L("Failed"), ex.Message); return false; }
    }

    /// <summary>
    /// Returns null unless OK is clicked; closing the window returns null even if the text was
    /// edited.
    /// </summary>
    string? Ask(string title, string label, string def)
    {
        string? result = null;
        var win = new Window { Title = title, Width = 380, SizeToContent = SizeToContent.Height, Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner, ResizeMode = ResizeMode.NoResize };
        var sp = new StackPanel { Margin = new Thickness(18) };
        sp.Children.Add(new TextBlock { Text = label, Margin = new Thickness(0, 0, 0, 6) });
        var tb = new TextBox { Text = def, Padding = new Thickness(6, 5, 6, 5) };
        sp.Children.Add(tb);
        var btn = new Button { Content = L("OK"), Style = (Style)FindResource("Btn"), Margin = new Thickness(0, 14, 0, 0), HorizontalAlignment = System.Windows.HorizontalAlignment.Right };
        btn.Click += (_, __) => { result = tb.Text; win.Close(); };
        sp.Children.Add(btn);
        win.Content = sp;
        // The default text is selected and focused so typing replaces it right away.
        tb.SelectAll(); tb.Focus(); win.ShowDialog();
        return result;
    }

    // ============== Update / buy / about ==============
    private void BtnUpdate_Click(object sender, RoutedEventArgs e) => OpenUrl(INDIRME_SAYFASI_URL);
    private void BtnBuy_Click(object sender, RoutedEventArgs e) => ShowBuyWindow();

    static void OpenUrl(string url)
    {
        // UseShellExecute lets the OS open the URL or mail link with its default handler; any
        // failure to start is silently ignored.
        try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true }); } catch { }
    }

    static Hyperlink MakeLink(string text, Action click)
    {
        var h = new Hyperlink(new Run(text));
        // Each link runs its own action instead of navigating, so the caller decides what a click
        // does.
        h.Click += (_, __) => click();
        return h;
    }

    /// <summary>Satın alma penceresi: fiyat kutusu, 4 maddelik özellik listesi, yeşil satın alma butonu, "Vazgeç" / "Kodum var" bağlantıları ve lisans durumu.</summary>
    void ShowBuyWindow()
    {
        var greenBrush = new SolidColorBrush(Color.FromRgb(0x00, 0xA3, 0x00));
        var mutedBrush = Brushes.DimGray;

        var win = new Window { Title = L("BuyWinTitle"), Width = 440, SizeToContent = SizeToContent.Height, Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner, ResizeMode = ResizeMode.NoResize,
            Background = new SolidColorBrush(Color.FromRgb(0xF0, 0xF0, 0xF0)) };

        var root = new StackPanel { Margin = new Thickness(24) };

        // Fiyat kutusu
        var priceBox = new Border { Background = Brushes.White, Padding = new Thickness(16), Margin = new Thickness(0, 0, 0, 10) };
        var priceSp = new StackPanel();
        priceSp.Children.Add(new TextBlock { Text = SATIN_AL_FIYAT, FontSize = 36, FontWeight = FontWeights.Bold,
            Foreground = greenBrush, HorizontalAlignment = System.Windows.HorizontalAlignment.Center });
        priceSp.Children.Add(new TextBlock { Text = L("BuyTL"), FontSize = 12, Foreground = mutedBrush, HorizontalAlignment = System.Windows.HorizontalAlignment.Center });
        priceSp.Children.Add(new TextBlock { Text = L("BuyLife"), FontSize = 11, FontStyle = FontStyles.Italic, Foreground = mutedBrush,
            TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, Margin = new Thickness(0, 4, 0, 0) });
        priceBox.Child = priceSp;
        root.Children.Add(priceBox);

        var featBox = new Border { Background = Brushes.White, Padding = new Thickness(16, 12, 16, 8), Margin = new Thickness(0, 0, 0, 14) };
        var featSp = new StackPanel();
        // Each key becomes one row with a check mark; the texts come from the string table through
        // L.
        foreach (var key in new[] { "BuyF1", "BuyF2", "BuyF3", "BuyF4" })
        {
            var row = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 6) };
            row.Children.Add(new TextBlock { Text = "✓ ", Foreground = greenBrush, FontWeight = FontWeights.Bold });
            row.Children.Add(new TextBlock { Text = L(key), Foreground = mutedBrush });
            featSp.Children.Add(row);
        }
        featBox.Child = featSp;
        root.Children.Add(featBox);

        var buyBtn = new Button { Content = "🔑  " + L("BuyLicense"), Style = (Style)FindResource("Btn"), Background = greenBrush,
            Padding = new Thickness(0, 12, 0, 12), Margin = new Thickness(0, 0, 0, 0), FontSize = 14 };
        // The buy button only opens the purchase page; a license counts only after the code is
        // entered in the register window.
        buyBtn.Click += (_, __) => OpenUrl(SATIN_AL_URL);
        root.Children.Add(buyBtn);

        root.Children.Add(new TextBlock
        {
            Text = "🔒 " + L("BuySecure"),
            FontSize = 11,
            Foreground = mutedBrush,
            TextWrapping = TextWrapping.Wrap,
            TextAlignment = TextAlignment.Center,
            Margin = new Thickness(0, 12, 0, 12)
        });

        var linkRow = new DockPanel { Margin = new Thickness(0, 0, 0, 8) };
        var cancelLink = new TextBlock();
        // Docked right; the DockPanel's last child, the "have a code" link, fills the space on the
        // left.
        cancelLink.Inlines.Add(MakeLink(L("Cancel"), () => win.Close()));
        DockPanel.SetDock(cancelLink, Dock.Right);                  // sağ alt: "Vazgeç"
        linkRow.Children.Add(cancelLink);
        var haveCodeLink = new TextBlock();
        // Closes the buy window before opening registration, so only one of these dialogs is open
        // at a time.
        haveCodeLink.Inlines.Add(MakeLink(L("BuyHaveCode"), () => { win.Close(); ShowRegisterWindow(); }));
        linkRow.Children.Add(haveCodeLink);                          // sol alt: "Kodum var"
        root.Children.Add(linkRow);

        // The license text is read once when the window opens and is not updated while it is
        // shown.
        root.Children.Add(new TextBlock { Text = LicenseText(), FontSize = 11, Foreground = mutedBrush, HorizontalAlignment = System.Windows.HorizontalAlignment.Center });

        win.Content = root;
        win.ShowDialog();
    }

    void ShowRegisterWindow()
    {
        var win = new Window { Title = L("RegHeader"), Width = 380, SizeToContent = SizeToContent.Height, Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner, ResizeMode = ResizeMode.NoResize };
        var sp = new StackPanel { Margin = new Thickness(20) };
        // Both boxes start with the stored name and code, so saving again without edits keeps the
        // previous values.
        var ad = new TextBox { Text = _s.RegName, Padding = new Thickness(6, 4, 6, 4), Margin = new Thickness(0, 0, 0, 8) };
        var kod = new TextBox { Text = _s.RegCode, Padding = new Thickness(6, 4, 6, 4), Margin = new Thickness(0, 0, 0, 12) };
        sp.Children.Add(new TextBlock { Text = L("RegName") }); sp.Children.Add(ad);
        sp.Children.Add(new TextBlock { Text = L("RegCode") }); sp.Children.Add(kod);

        var kaydet = new Button { Content = L("RegSave") };
        kaydet.Style = (Style)FindResource("Btn");
        kaydet.Margin = new Thickness(0);
        kaydet.Click += async (_, __) =>
        {
            // A code is always required. A name is required only when the code does not hash to
            // the admin value.
            if (string.IsNullOrWhiteSpace(kod.Text) || (string.IsNullOrWhiteSpace(ad.Text) && Sha(kod.Text) != ADMIN_HASH))
            { MessageBox.Show(L("RegMissing"), L("RegHeader"), MessageBoxButton.OK, MessageBoxImage.Warning); return; }
            bool admin = Sha(kod.Text) == ADMIN_HASH;
            if (!admin)
            {
                // The button is disabled and shows an ellipsis during the network check, which
                // blocks a double submit; its caption and state return afterward.
                kaydet.IsEnabled = false;
                var old = kaydet.Content;
                kaydet.Content = "…";
                var r = await LicenseVerifier.VerifyAsync(PRODUCT_ID, kod.Text);
                kaydet.Content = old; kaydet.IsEnabled = true;
                // A network error and any other non-valid result show different messages, and
                // neither changes the saved settings.
                if (r != LicenseVerifier.Result.Valid)
                { MessageBox.Show(L(r == LicenseVerifier.Result.NetworkError ? "RegNoNet" : "RegInvalid"), L("RegHeader"), MessageBoxButton.OK, MessageBoxImage.Warning); return; }
            }
            // Values are stored trimmed; Sha also trims, so the admin check on the stored code
            // gives the same result as here.
            _s.RegName = ad.Text.Trim();
            _s.RegCode = kod.Text.Trim();
            // Marked verified also for the admin code, although IsLicensed does not need the flag
            // in that case.
            _s.RegVerified = true;
            // An admin registration with no name gets a fixed display name, used in the thank-you
            // message and the license label.
            if (admin && string.IsNullOrWhiteSpace(_s.RegName)) _s.RegName = "ADMIN";
            _s.Save();
            UpdateLicenseLabel();
            MessageBox.Show(string.Format(L("RegThanks"), _s.RegName), L("RegHeader"), MessageBoxButton.OK, MessageBoxImage.Information);
            win.Close();
        };
        sp.Children.Add(kaydet);
        win.Content = sp;
        win.ShowDialog();
    }

    void ShowTrialWindow()
    {
        var win = new Window { Title = $"QuaraNex - {L("TrialTitle")}", Width = 460, SizeToContent = SizeToContent.Height, Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner, ResizeMode = ResizeMode.NoResize,
            Background = new SolidColorBrush(Color.FromRgb(0xF0, 0xF0, 0xF0)) };
        // Computed once, so the message, label and progress bar stay consistent while the window
        // is open.
        int days = TrialDaysLeft();
        // Dönem bilgisi kutusu: yeşil zemin, beyaz metin, 💡 simgesi
        var brandBrush = new SolidColorBrush(Color.FromRgb(0x16, 0xA3, 0x4A));
        var root = new StackPanel();

        var info = new Border { Background = brandBrush, Padding = new Thickness(18, 14, 18, 14) };
        var infoSp = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal };
        infoSp.Children.Add(new TextBlock { Text = "💡", FontSize = 24, Margin = new Thickness(0, 0, 12, 0), VerticalAlignment = System.Windows.VerticalAlignment.Center });
        // While the trial runs, the message shows the full trial length, not the days left; the
        // remaining count is in the label below.
        infoSp.Children.Add(new TextBlock { Text = days > 0 ? string.Format(L("TrialMsg"), DENEME_GUN) : L("TrialMsgEnded"),
            Foreground = Brushes.White, TextWrapping = TextWrapping.Wrap, Width = 340, VerticalAlignment = System.Windows.VerticalAlignment.Center });
        info.Child = infoSp;
        root.Children.Add(info);

        var sp = new StackPanel { Margin = new Thickness(18) };
        sp.Children.Add(new TextBlock { Text = days > 0 ? string.Format(L("StatusTrial"), days) : L("TrialEndedLabel"), FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 0, 0, 6) });
        // The bar shows days used: Value = 30 - days, so 20 days left fills 10 of 30. The color is
        // green above 10 days left, orange from 4 to 10, and firebrick at 3 or less.
        sp.Children.Add(new ProgressBar { Minimum = 0, Maximum = DENEME_GUN, Value = DENEME_GUN - days, Height = 14,
            Foreground = days > 10 ? Brushes.Green : days > 3 ? Brushes.Orange : Brushes.Firebrick });

        Button MkBtn(string t, Action a, Brush? bg = null)
        {
            var b = new Button { Content = t, Style = (Style)FindResource("Btn"), Margin = new Thickness(6, 0, 0, 0) };
            // Without a given brush, the button gets a default slate-gray background; only "buy
            // now" passes the brand green.
            b.Background = bg ?? new SolidColorBrush(Color.FromRgb(0x64, 0x74, 0x8B));
            b.Click += (_, __) => a();
            return b;
        }
        // Both helpers close the trial window before opening the next dialog.
        void BuyNow() { win.Close(); ShowBuyWindow(); }
        void EnterCode() { win.Close(); ShowRegisterWindow(); }

        var row = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, HorizontalAlignment = System.Windows.HorizontalAlignment.Right, Margin = new Thickness(0, 18, 0, 0) };
        row.Children.Add(MkBtn(L("BuyNow"), BuyNow, bg: brandBrush));
        row.Children.Add(MkBtn(L("TrialCode"), EnterCode));
        row.Children.Add(MkBtn(L("TrialClose"), () => win.Close()));
        sp.Children.Add(row);

        var siteLink = new TextBlock { Margin = new Thickness(0, 16, 0, 0) };
        siteLink.Inlines.Add(MakeLink("www.vendor.example", () => OpenUrl("https://www.vendor.example")));
        sp.Children.Add(siteLink);

        root.Children.Add(sp);
        win.Content = root;
        win.ShowDialog();
    }

    private void MenuAbout_Click(object sender, RoutedEventArgs e)
    {
        var win = new Window { Title = L("About"), Width = 420, SizeToContent = SizeToContent.Height, Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner, ResizeMode = ResizeMode.NoResize,
            Background = Brushes.White };
        var sp = new StackPanel { Margin = new Thickness(24) };
        sp.Children.Add(new TextBlock { Text = $"QuaraNex {SURUM}", FontSize = 20, FontWeight = FontWeights.Bold });
        sp.Children.Add(new TextBlock { Text = "© 2026 Ixsalia Apps", FontSize = 12, Margin = new Thickness(0, 2, 0, 14) });

        var links = new WrapPanel { Margin = new Thickness(0, 0, 0, 14) };
        void Link(string text, string url)
        {
            var tb = new TextBlock { Margin = new Thickness(0, 0, 20, 6) };
            tb.Inlines.Add(MakeLink(text, () => OpenUrl(url)));
            links.Children.Add(tb);
        }
        Link(L("LinkHome"), "https://www.vendor.example");
        Link(L("LinkSupport"), "mailto:destek@vendor.example");
        Link(L("LinkTerms"), "https://www.vendor.example/unlocker-kullanim-sartlari.html");
        Link(L("LinkPrivacy"), "https://www.vendor.example/unlocker-gizlilik.html");
        sp.Children.Add(links);

        sp.Children.Add(new TextBlock { Text = L("RegisteredPerson"), FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 0, 0, 4) });
        // A licensed name is uppercased with the Turkish culture, so a dotted lowercase i becomes
        // a dotted capital İ. A licensed user with a blank name gets a generic label.
        string person = IsLicensed
            ? (string.IsNullOrWhiteSpace(_s.RegName) ? L("RegisteredUser") : _s.RegName.ToUpper(new System.Globalization.CultureInfo("tr-TR")))
            : L("Unregistered");
        sp.Children.Add(new TextBox { Text = person, IsReadOnly = true, Padding = new Thickness(6),
            Foreground = IsLicensed ? Brushes.Green : Brushes.Gray });

        win.Content = sp;
        win.ShowDialog();
    }

    /// <summary>
    /// Manual checks report every outcome in a message box; the startup check stays silent.
    /// </summary>
    private async void MenuCheckUpdate_Click(object sender, RoutedEventArgs e) => await CheckUpdateAsync(manual: true);

    async System.Threading.Tasks.Task CheckUpdateAsync(bool manual = false)
    {
        // Sunucudaki sürüm JSON'undan "surum" alanı okunur
        try
        {
            // A fresh client with a 6-second timeout, so an offline check fails quickly instead of
            // blocking the update state.
            using var http = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(6) };
            // The tick-count query string makes each request URL unique, so a cached copy of the
            // version file is not returned.
            var json = await http.GetStringAsync(SURUM_BILGI_URL + "?t=" + DateTime.UtcNow.Ticks);
            using var doc = JsonDocument.Parse(json);
            string surum = doc.RootElement.GetProperty("surum").GetString() ?? "";
            // Versions are compared numerically per component, so "1.0.10" is newer than "1.0.6"
            // even though it sorts lower as a string. An unparsable remote value counts as "no
            // update".
            if (Version.TryParse(surum, out var uzak) && Version.TryParse(SURUM, out var yerel) && uzak > yerel)
            {
                // Stored so ApplyLanguage can rebuild the button caption after a language switch.
                _remoteVer = surum;
                BtnUpdate.Content = string.Format(L("UpdateAvailable"), surum);
                BtnUpdate.Visibility = Visibility.Visible;
                if (manual && MessageBox.Show(string.Format(L("UpdateFound"), surum), L("Title"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                    OpenUrl(INDIRME_SAYFASI_URL);
            }
            else if (manual)
                MessageBox.Show(L("UpdateNone"), L("Title"), MessageBoxButton.OK, MessageBoxImage.Information);
        }
        catch { if (manual) MessageBox.Show(L("UpdateFail"), L("Title"), MessageBoxButton.OK, MessageBoxImage.Warning); }
    }
}
