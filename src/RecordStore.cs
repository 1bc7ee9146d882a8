using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using VelvaVo.Core.Sensors.DisplayData;

/// <summary>
/// Keeps personal records in the rider's records file next to the rider profile.
/// </summary>
public static class RecordStore
{
    public static void AddPersonalRecordToDB(BestEffort record, string riderName)
    {
        string path = RiderProfile.RecordsPath(riderName);
        List<BestEffort> records = File.Exists(path)
            ? JsonSerializer.Deserialize<List<BestEffort>>(File.ReadAllText(path))
            : new List<BestEffort>();
        records.Add(record);
        Directory.CreateDirectory(AppPaths.dataRoot);
        File.WriteAllText(path, JsonSerializer.Serialize(records));
    }
}
