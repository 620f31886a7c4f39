using System.Windows;

namespace QuaraNex;

public partial class App : Application
{
    // "Unlock with" ile gelen yol: ilk komut satırı argümanı, yoksa ""
    public static string StartPath { get; private set; } = "";

    protected override void OnStartup(StartupEventArgs e)
    {
        if (e.Args.Length > 0) StartPath = e.Args[0];
        base.OnStartup(e);
    }
}
