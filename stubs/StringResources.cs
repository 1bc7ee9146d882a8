// Stand-in for the program's own string hider. The real class decodes the program's hidden
// strings; this one decodes nothing and reads no resource: it returns the id's decimal text.
using System.Globalization;

public static class StringResources
{
    public static string DecodeString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
