using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using VelvaVo.Core.Sensors;
using VelvaVo.Core.Sensors.DisplayData;
using VelvaVo.Core.ViewModels;
using VelvaVo.Profiles;
using VelvaVo.Sensors.BLE;

/// <summary>
/// A rider: body values, FTP, paired sensors and linked services, kept as
/// dataRoot + "DefaultProfile_" + Name + ".json", and the rider's personal records beside it.
/// </summary>
public sealed class RiderProfile : ViewModelBase
{
    private const string FilePrefix = "DefaultProfile_";

    private string name = string.Empty;
    private int ftp = 200;
    private double ftpScalingValue = 1.0;
    private IHeartRateService heartRateServiceDevice = NewHeartRateDevice(HeartRateMonitorSourceEnum.AntHeartRateMonitor);
    private string stravaAccessToken = string.Empty;
    private string stravaName = string.Empty;
    private string sportTracksRefreshToken = string.Empty;
    private string sportTracksName = string.Empty;
    private List<BestEffort> personalRecords = new List<BestEffort>();
    private ushort muscleOxygenDeviceId;

    public RiderProfile()
    {
    }

    public RiderProfile(string name, string description, GenderEnum gender, DateTime birthDate, double weight, int ftp)
    {
        this.name = name;
        Description = description;
        Gender = gender;
        BirthDate = birthDate;
        Weight = weight;
        this.ftp = ftp;
    }

    public string Name
    {
        get { return name; }
        set { name = value; OnPropertyChanged("Name"); }
    }

    public string Description { get; set; }

    public int Ftp
    {
        get { return ftp; }
        set { ftp = value; OnPropertyChanged("Ftp"); }
    }

    /// <summary>
    /// Scales every target of a ride; the ride screen redraws its target curve when it changes.
    /// </summary>
    public double FtpScalingValue
    {
        get { return ftpScalingValue; }
        set { ftpScalingValue = value; OnPropertyChanged(StringResources.DecodeString(-2144499614)); }
    }

    public GenderEnum Gender { get; set; }

    public DateTime BirthDate { get; set; }

    /// <summary>
    /// Weight in pounds.
    /// </summary>
    public double Weight { get; set; }

    [JsonIgnore]
    public int Age
    {
        get
        {
            DateTime today = DateTime.Today;
            int age = today.Year - BirthDate.Year;
            return BirthDate.Date > today.AddYears(-age) ? age - 1 : age;
        }
    }

    /// <summary>
    /// The kind of heart rate monitor; setting it gives the rider an unpaired one of that kind.
    /// </summary>
    public HeartRateMonitorSourceEnum HeartRateMonitorSource
    {
        get { return heartRateServiceDevice is BleDeviceBase ? HeartRateMonitorSourceEnum.BleHeartRateMonitor : HeartRateMonitorSourceEnum.AntHeartRateMonitor; }
        set
        {
            if (value != HeartRateMonitorSource)
            {
                HeartRateServiceDevice = NewHeartRateDevice(value);
            }
        }
    }

    [JsonIgnore]
    public IHeartRateService HeartRateServiceDevice
    {
        get { return heartRateServiceDevice; }
        set
        {
            heartRateServiceDevice = value;
            OnPropertyChanged("HeartRateServiceDevice");
        }
    }

    /// <summary>
    /// The paired heart rate monitor, kept on the device itself.
    /// </summary>
    public string HRMUniqueIdentifier
    {
        get { return heartRateServiceDevice.UniqueDeviceIdentifier; }
        set
        {
            heartRateServiceDevice.UniqueDeviceIdentifier = value;
            OnPropertyChanged("HRMUniqueIdentifier");
        }
    }

    /// <summary>
    /// The paired muscle oxygen sensor's device number; 0 when there is none.
    /// </summary>
    public ushort MuscleOxygenDeviceId
    {
        get { return muscleOxygenDeviceId; }
        set { muscleOxygenDeviceId = value; OnPropertyChanged("MuscleOxygenDeviceId"); }
    }

    /// <summary>
    /// The ANT sensors the rider brings: a paired ANT heart rate monitor and a muscle oxygen
    /// sensor. Each takes a channel of its own.
    /// </summary>
    [JsonIgnore]
    public int NumSensors
    {
        get
        {
            int sensors = MuscleOxygenDeviceId != 0 ? 1 : 0;
            if (heartRateServiceDevice is AntDeviceBase && heartRateServiceDevice.DeviceIdentifier != DeviceBase.UnpairedDeviceText)
            {
                sensors++;
            }
            return sensors;
        }
    }

    [JsonIgnore]
    public int NumUsedAntChannels
    {
        get { return NumSensors; }
    }

    public string StravaAccessToken
    {
        get { return stravaAccessToken; }
        set { stravaAccessToken = value; }
    }

    public string StravaName
    {
        get { return stravaName; }
        set { stravaName = value; }
    }

    public string SportTracksRefreshToken
    {
        get { return sportTracksRefreshToken; }
        set { sportTracksRefreshToken = value; }
    }

    public string SportTracksName
    {
        get { return sportTracksName; }
        set { sportTracksName = value; }
    }

    /// <summary>
    /// Every record the rider has set, oldest first.
    /// </summary>
    [JsonIgnore]
    public List<BestEffort> PersonalRecords
    {
        get { return personalRecords; }
        private set { personalRecords = value; }
    }

    /// <summary>
    /// The standing record of each interval length: the highest power set over it.
    /// </summary>
    [JsonIgnore]
    public List<BestEffort> PersonalRecordsDistinct
    {
        get
        {
            return PersonalRecords.GroupBy(r => r.IntervalLengthInSeconds)
                .Select(g => g.OrderByDescending(r => r.Power).First())
                .OrderBy(r => r.IntervalLengthInSeconds).ToList();
        }
    }

    private static IHeartRateService NewHeartRateDevice(HeartRateMonitorSourceEnum source)
    {
        List<IHeartRateService> sources = ServiceFactory<IHeartRateService>.GetAllServices();
        IHeartRateService device = source == HeartRateMonitorSourceEnum.BleHeartRateMonitor
            ? sources.First(s => s is BleDeviceBase)
            : sources.First(s => s is AntDeviceBase);
        return (IHeartRateService)device.DeepClone();
    }

    private static string ProfilePath(string riderName)
    {
        return AppPaths.dataRoot + FilePrefix + riderName + ".json";
    }

    internal static string RecordsPath(string riderName)
    {
        return AppPaths.dataRoot + "PersonalRecords_" + riderName + ".json";
    }

    public RiderProfile GetCopy()
    {
        RiderProfile copy = JsonSerializer.Deserialize<RiderProfile>(JsonSerializer.Serialize(this));
        copy.PersonalRecords = new List<BestEffort>(PersonalRecords);
        return copy;
    }

    public override bool Equals(object obj)
    {
        RiderProfile other = obj as RiderProfile;
        return other != null && JsonSerializer.Serialize(this) == JsonSerializer.Serialize(other);
    }

    public override int GetHashCode()
    {
        return (Name ?? string.Empty).GetHashCode();
    }

    public override string ToString()
    {
        return Name;
    }

    public void SaveUserProfile()
    {
        Directory.CreateDirectory(AppPaths.dataRoot);
        File.WriteAllText(ProfilePath(Name), JsonSerializer.Serialize(this));
    }

    public void SavePersonalRecords()
    {
        Directory.CreateDirectory(AppPaths.dataRoot);
        File.WriteAllText(RecordsPath(Name), JsonSerializer.Serialize(PersonalRecords));
    }

    /// <summary>
    /// Every saved rider profile, with its personal records, in file-name order.
    /// </summary>
    public static List<RiderProfile> GetUserProfiles()
    {
        List<RiderProfile> profiles = new List<RiderProfile>();
        if (!Directory.Exists(AppPaths.dataRoot))
        {
            return profiles;
        }
        foreach (string file in Directory.GetFiles(AppPaths.dataRoot, FilePrefix + "*.json").OrderBy(f => f, StringComparer.Ordinal))
        {
            RiderProfile profile = JsonSerializer.Deserialize<RiderProfile>(File.ReadAllText(file));
            if (File.Exists(RecordsPath(profile.Name)))
            {
                profile.PersonalRecords = JsonSerializer.Deserialize<List<BestEffort>>(File.ReadAllText(RecordsPath(profile.Name)));
            }
            profiles.Add(profile);
        }
        return profiles;
    }
}
