/*
 * Finds which processes hold a file, or any file below a folder, open by registering those paths
 * in a Restart Manager session and reading back its list of affected processes. Each entry becomes
 * a LockInfo with the executable path looked up through Process. Kill ends one such process by PID
 * and waits for it. DeleteOnReboot queues the path, and for a folder everything below it, to be
 * removed at the next restart through MoveFileEx. Find and DeleteOnReboot share the same recursive
 * enumeration options, so both see the same set of files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace QuaraNex;

/// <summary>Windows Restart Manager ile bir dosya/klasörü kilitleyen işlemleri bulur; işlemleri sonlandırır,
/// silmeyi yeniden başlatmaya bırakır.</summary>
public static class LockFinder
{
    /// <summary>
    /// These are character counts without the terminating null; the +1 in the session key buffer
    /// and the struct strings adds room for it.
    /// </summary>
    const int CCH_RM_SESSION_KEY = 32;
    const int CCH_RM_MAX_APP_NAME = 255;
    const int CCH_RM_MAX_SVC_NAME = 63;
    /// <summary>
    /// RmGetList returns this when the array passed in is too small; Find then grows the array and
    /// calls again.
    /// </summary>
    const int ERROR_MORE_DATA = 234;
    const int MOVEFILE_DELAY_UNTIL_REBOOT = 0x4;

    /// <summary>
    /// Field order, sequential layout and the fixed Unicode string sizes mirror the native
    /// structures, so changing any of them breaks marshaling of RmGetList results.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct RM_UNIQUE_PROCESS
    {
        public int dwProcessId;
        public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    struct RM_PROCESS_INFO
    {
        public RM_UNIQUE_PROCESS Process;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_APP_NAME + 1)] public string strAppName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_SVC_NAME + 1)] public string strServiceShortName;
        public int ApplicationType;
        public uint AppStatus;
        public uint TSSessionId;
        [MarshalAs(UnmanagedType.Bool)] public bool bRestartable;
    }

    [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
    static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, char[] strSessionKey);

    [DllImport("rstrtmgr.dll")]
    static extern int RmEndSession(uint pSessionHandle);

    [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
    static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames,
        uint nApplications, RM_UNIQUE_PROCESS[]? rgApplications, uint nServices, string[]? rgsServiceNames);

    [DllImport("rstrtmgr.dll")]
    static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo,
        [In, Out] RM_PROCESS_INFO[]? rgAffectedApps, out uint lpdwRebootReasons);

    [DllImport("kernel32.dll", EntryPoint = "MoveFileExW", CharSet = CharSet.Unicode, SetLastError = true)]
    static extern bool MoveFileEx(string lpExistingFileName, string? lpNewFileName, int dwFlags);

    /// <summary>
    /// RecurseSubdirectories walks the whole tree. IgnoreInaccessible skips unreadable folders
    /// instead of throwing, so their contents are left out of both the search and the deletion.
    /// </summary>
    static readonly EnumerationOptions AllBelow = new() { RecurseSubdirectories = true, IgnoreInaccessible = true };

    /// <summary>Öğeyi açık tutan işlemler; klasörde altındaki her dosya taranır.</summary>
    public static List<LockInfo> Find(string path)
    {
        var list = new List<LockInfo>();
        // Anything that is not an existing folder, even a missing path, is registered as a single
        // file. An empty folder yields no files and returns an empty list before any session
        // opens.
        string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*", AllBelow) : new[] { path };
        // A nonzero return means no session was opened, so the method returns here, outside the
        // try. This keeps RmEndSession from running on an unopened handle.
        if (files.Length == 0 || RmStartSession(out uint h, 0, new char[CCH_RM_SESSION_KEY + 1]) != 0) return list;
        try
        {
            if (RmRegisterResources(h, (uint)files.Length, files, 0, null, 0, null) != 0) return list;
            RM_PROCESS_INFO[]? apps = null;
            uint count = 0;
            int rc;
            // The first call passes a null array and count 0, so it reports the needed size. When
            // processes exist it returns ERROR_MORE_DATA, and the loop allocates that many and
            // retries in case the list grew. For example, needed 2 gives an array of 2; the retry
            // returns 0 and count then holds the entries filled.
            while ((rc = RmGetList(h, out uint needed, ref count, apps, out _)) == ERROR_MORE_DATA)
            {
                apps = new RM_PROCESS_INFO[needed];
                count = needed;
            }
            // A null array after success means the first call found nothing to report, so no
            // process holds the paths.
            if (rc != 0 || apps == null) return list;
            for (int i = 0; i < count; i++)
            {
                int pid = apps[i].Process.dwProcessId;
                list.Add(new LockInfo(apps[i].strAppName, ExePath(pid), pid));
            }
        }
        finally { RmEndSession(h); }
        return list;
    }

    static string ExePath(int pid)
    {
        // Reading MainModule can fail for a process that is protected or has already exited;
        // either case yields "".
        try { using var p = Process.GetProcessById(pid); return p.MainModule?.FileName ?? ""; }
        catch { return ""; }
    }

    /// <summary>İşlemi sonlandırır; bittiyse true, yoksa ya da sonlandırılamıyorsa false.</summary>
    public static bool Kill(int pid)
    {
        try
        {
            using var p = Process.GetProcessById(pid);
            p.Kill();
            // Kill only requests termination. Waiting up to 3000 ms makes true mean the process
            // really ended; a PID with no process throws in GetProcessById and yields false.
            return p.WaitForExit(3000);
        }
        catch { return false; }
    }

    /// <summary>Silmeyi yeniden başlatmaya bırakır. Klasörde önce dosyalar, sonra alt klasörler (en derinden),
    /// en son klasörün kendisi: Windows bunları bu sırayla ve klasörü ancak boşken siler.</summary>
    public static bool DeleteOnReboot(string path)
    {
        bool ok = true;
        if (Directory.Exists(path))
        {
            // Using &= rather than && keeps queuing the remaining files after one fails.
            foreach (var f in Directory.GetFiles(path, "*", AllBelow))
                ok &= MoveFileEx(f, null, MOVEFILE_DELAY_UNTIL_REBOOT);
            // A child's path extends its parent's, so sorting by length, longest first, puts every
            // subfolder before the folder containing it.
            foreach (var d in Directory.GetDirectories(path, "*", AllBelow).OrderByDescending(d => d.Length))
                ok &= MoveFileEx(d, null, MOVEFILE_DELAY_UNTIL_REBOOT);
        }
        // MoveFileEx on the path itself runs first, so the top entry is always queued last; && ok
        // then reports any earlier failure.
        return MoveFileEx(path, null, MOVEFILE_DELAY_UNTIL_REBOOT) && ok;
    }
}
