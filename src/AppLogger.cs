using System;
using System.IO;

/// <summary>
/// The program's log: each message goes to the debug output and, with its time, to log.txt in
/// the data folder.
/// </summary>
public static class AppLogger
{
    private static readonly object fileLock = new object();

    public static void Log(string message)
    {
        string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message;
        System.Diagnostics.Debug.WriteLine(line);
        try
        {
            lock (fileLock)
            {
                Directory.CreateDirectory(AppPaths.dataRoot);
                File.AppendAllText(AppPaths.dataRoot + "log.txt", line + Environment.NewLine);
            }
        }
        catch (IOException)
        {
        }
    }
}
