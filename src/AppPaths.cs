using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Where the program keeps its data, and what the screens share: the riders in use, the chosen
/// workout and the web video sites.
/// </summary>
public sealed class AppPaths
{
    public const short MAX_USERS = 4;

    /// <summary>
    /// The data folder, ending in a separator.
    /// </summary>
    public static string dataRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VelvaVo") + Path.DirectorySeparatorChar;

    public static short NumUsers = 1;

    public static readonly AppPaths Instance = new AppPaths();

    /// <summary>
    /// Finished rides, one folder per rider.
    /// </summary>
    public static string RootSaveDirectory
    {
        get { return dataRoot + "Athletes" + Path.DirectorySeparatorChar; }
    }

    public static string UserDataFolder
    {
        get { return dataRoot; }
    }

    private readonly List<WebVideoService> webVideoServices = new List<WebVideoService>();

    public List<WebVideoService> WebVideoServices
    {
        get { return webVideoServices; }
    }

    public WebVideoService SelectedWebVideoService { get; set; }

    /// <summary>
    /// The workout chosen in the library, for the ride screen.
    /// </summary>
    public object CurrentWorkout { get; set; }
}
