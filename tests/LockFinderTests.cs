/*
 * Runs LockFinder against real processes and folders: it locates a child that holds a file open,
 * kills it and sees the lock disappear. It also checks that Kill on an exited process is false,
 * and the order in which DeleteOnReboot queues a nested tree.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace QuaraNex.Tests;

public class LockFinderTests
{
    [Fact]
    public void FindsKillsAndFreesTheLockingProcess()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string file = Path.Combine(dir, "locked.txt");
        File.WriteAllText(file, "x");
        // The shell opens the file on descriptor 3 and then execs sleep, which keeps the same PID
        // and open descriptor, so the holder is named sleep.
        var psi = new ProcessStartInfo("sh") { ArgumentList = { "-c", "exec 3<\"$0\"; exec sleep 60", file } };
        using var child = Process.Start(psi)!;
        try
        {
            LockInfo? hit = null;
            // Polls up to 50 times, 100 ms apart, because the process is still named sh until exec
            // runs.
            for (int i = 0; i < 50 && hit?.Name != "sleep"; i++, Thread.Sleep(100))
                hit = LockFinder.Find(file).FirstOrDefault(x => x.Pid == child.Id);
            Assert.Equal("sleep", hit?.Name);
            Assert.EndsWith("/sleep", hit!.Path);
            // Searching the folder must also find the holder through its recursive file listing.
            Assert.Contains(LockFinder.Find(dir), x => x.Pid == child.Id);

            Assert.True(LockFinder.Kill(child.Id));
            Assert.Empty(LockFinder.Find(file));
        }
        finally { if (!child.HasExited) child.Kill(); }
    }

    [Fact]
    public void KillOfAGoneProcessIsFalse()
    {
        using var gone = Process.Start("true")!;
        gone.WaitForExit();
        Assert.False(LockFinder.Kill(gone.Id));
    }

    [Fact]
    public void DeleteOnRebootListsFilesThenSubfoldersDeepestFirstThenTheFolder()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string sub = Path.Combine(dir, "sub"), deep = Directory.CreateDirectory(Path.Combine(sub, "deep")).FullName;
        string file = Path.Combine(deep, "a.txt");
        File.WriteAllText(file, "x");
        // The kernel32 stand-in keeps its list in the temp folder
        string pending = Path.Combine(Path.GetTempPath(), "PendingFileRenameOperations");
        // The list is cleared first so only this call's entries are compared.
        File.Delete(pending);

        Assert.True(LockFinder.DeleteOnReboot(dir));
        // Expected order: the file, then deep before sub, and the folder last.
        Assert.Equal(new[] { file, deep, sub, dir }, File.ReadAllLines(pending));
    }
}
