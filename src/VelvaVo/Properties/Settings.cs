using System;
using System.IO;
using System.Text.Json;

namespace VelvaVo.Properties
{
    /// <summary>
    /// The user's settings, kept as settings.json in the data folder. The defaults make a first
    /// start work.
    /// </summary>
    public sealed class Settings
    {
        private static Settings defaultInstance;

        public static Settings Default
        {
            get { return defaultInstance ?? (defaultInstance = Load()); }
        }

        public bool IsMetric { get; set; }

        public bool IsDisplayRRHeartRate { get; set; }

        public int HistorySmoothingSeconds { get; set; } = 5;

        public int WorkoutHudFontSizeIndex { get; set; }

        public short NumberOfUsers { get; set; } = 1;

        public string UserProfileNames { get; set; } = string.Empty;

        public string BikeProfileNames { get; set; } = string.Empty;

        public string ContentType { get; set; } = string.Empty;

        /// <summary>
        /// The online training log's SOAP endpoint.
        /// </summary>
        public string TrainingLogServiceUrl { get; set; } = "http://localhost:8090/TPWebServices/service.asmx";

        public string StravaBaseUrl { get; set; } = "https://www.strava.com";

        public string StravaClientId { get; set; } = string.Empty;

        public string StravaClientSecret { get; set; } = string.Empty;

        public string SportTracksBaseUrl { get; set; } = "https://api.sporttracks.mobi";

        public string SportTracksClientId { get; set; } = string.Empty;

        public string SportTracksClientSecret { get; set; } = string.Empty;

        private static string FilePath
        {
            get { return AppPaths.dataRoot + "settings.json"; }
        }

        public void Save()
        {
            Directory.CreateDirectory(AppPaths.dataRoot);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(this));
        }

        private static Settings Load()
        {
            try
            {
                return JsonSerializer.Deserialize<Settings>(File.ReadAllText(FilePath)) ?? new Settings();
            }
            catch (Exception e) when (e is IOException || e is JsonException)
            {
                return new Settings();
            }
        }
    }
}
