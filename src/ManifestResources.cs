using System;

static class ManifestResources
{
    private static readonly System.Reflection.Assembly thisAssembly = typeof(ManifestResources).Assembly;

    /// <summary>
    /// For this assembly, appends the pipe-separated names in override_class_list after the
    /// built-in ones. Any other assembly gets the built-in list unchanged. Example: 3 built-in
    /// names plus 1 listed name gives 4, the listed one last.
    /// </summary>
    static private string[] OverrideGetManifestResourceNames(System.Reflection.Assembly callingAsm)
    {
        //First, let the built-in function run.
        string[] names = callingAsm.GetManifestResourceNames();

        //If it isn't from our assembly, return the names as they are.
        if (callingAsm != thisAssembly) return names;

        //Extra resource names, separated by a pipe.
        const string override_class_list = "ANT_Packed.BufferedOutputLogger.cs";

        //Break down each name in override_class_list and add it to the output name list.
        string[] overrideNames = override_class_list.Split(new char[] { '|' });
        int c1 = names.Length;  //Count of defaults.
        int c2 = overrideNames.Length;    //count of overrides 
        System.Array.Resize<string>(ref names, c1 + c2);  //Resize the original list, adding enough room for the new names.
        for (int i = 0; i != c2; i++) names[c1 + i] = overrideNames[i]; //Cram in the names to the new list
        return names;
    }

    internal static string[] GetAllResourceNames(System.Reflection.Assembly callingAsm)
    {
        string[] names = OverrideGetManifestResourceNames(callingAsm);
        return names;
    }

}
