sealed class DebugLog
{
    /// <summary>
    /// Calls and their argument evaluation disappear from builds without DEBUG defined.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG")]
    public static void Write(string AMessage)
    {
        // Synctactic sugar so we don't have to write #ifdef blocks everywhere.
    }
}
