using System;
using System.IO;
using VelvaVo.Core.Sensors.DisplayData;
using Xunit;

// Several tests point AppPaths.dataRoot at a folder of their own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestData
{
    /// <summary>
    /// Before any test runs, the data folder (and the log in it) is a temporary one.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void UseTemporaryDataRoot()
    {
        UseNewDataRoot();
    }

    /// <summary>
    /// Points the program's data folder at a new empty temporary folder.
    /// </summary>
    public static string UseNewDataRoot()
    {
        string folder = Path.Combine(Path.GetTempPath(), "velvavo-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(folder);
        AppPaths.dataRoot = folder;
        return folder;
    }

    /// <summary>
    /// One power sample a second: basePower throughout, burstPower from burstStart for burstLength seconds.
    /// </summary>
    public static DisplayDataList<BikePowerDisplayData> PowerSeconds(int seconds, double basePower, int burstStart = -1, int burstLength = 0, double burstPower = 0)
    {
        var list = new DisplayDataList<BikePowerDisplayData>();
        for (int s = 0; s <= seconds; s++)
        {
            double power = s >= burstStart && s < burstStart + burstLength ? burstPower : basePower;
            list.Add(new BikePowerDisplayData(power, s / 60.0));
        }
        return list;
    }
}
