namespace QuaraNex;

/// <summary>Bir öğeyi kilitleyen işlem: adı, programının tam yolu ("" okunamazsa) ve PID'si.</summary>
public record LockInfo(string Name, string Path, int Pid);
