/*
 * Holds the user's preferences as one lazily loaded instance. The first read of Default loads the
 * JSON file. It falls back to the constructor's defaults when the file is missing, malformed or
 * raises an IOException. Save writes every public property back, creating the folder first, and
 * changes made through Default persist only once Save runs.
 */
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
        /// <summary>
        /// This stays null until Default is first read. After that the same instance is returned,
        /// so later edits to the file go unseen.
        /// </summary>
        private static Settings defaultInstance;

        public static Settings Default
        {
            get { return defaultInstance ?? (defaultInstance = Load()); }
        }

        /// <summary>
        /// The deserializer builds through this constructor and then sets only the properties
        /// present in the file, so these values also fill any keys the file lacks.
        /// </summary>
        public Settings()
        {
            HistorySmoothingSeconds = 5;
            NumberOfUsers = 1;
            UserProfileNames = string.Empty;
            BikeProfileNames = string.Empty;
            ContentType = string.Empty;
            TrainingLogServiceUrl = "http://localhost:8090/TPWebServices/service.asmx";
            StravaBaseUrl = "https://www.strava.com";
            StravaClientId = string.Empty;
            StravaClientSecret = string.Empty;
            SportTracksBaseUrl = "https://api.sporttracks.mobi";
            SportTracksClientId = string.Empty;
            SportTracksClientSecret = string.Empty;
        }

        public bool IsMetric { get; set; }

        public bool IsDisplayRRHeartRate { get; set; }

        public int HistorySmoothingSeconds { get; set; }

        public int WorkoutHudFontSizeIndex { get; set; }

        public short NumberOfUsers { get; set; }

        public string UserProfileNames { get; set; }

        public string BikeProfileNames { get; set; }

        public string ContentType { get; set; }

        /// <summary>
        /// The online training log's SOAP endpoint.
        /// </summary>
        public string TrainingLogServiceUrl { get; set; }

        public string StravaBaseUrl { get; set; }

        public string StravaClientId { get; set; }

        public string StravaClientSecret { get; set; }

        public string SportTracksBaseUrl { get; set; }

        public string SportTracksClientId { get; set; }

        public string SportTracksClientSecret { get; set; }

        private static string FilePath
        {
            // dataRoot is joined without a separator, so it must end with one.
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
                // A file holding the JSON literal null deserializes to null, which is why the
                // fallback is needed.
                return JsonSerializer.Deserialize<Settings>(File.ReadAllText(FilePath)) ?? new Settings();
            }
            catch (IOException)
            {
                // A missing file or folder raises an IOException subtype, so a first start gets
                // the defaults.
                return new Settings();
            }
            catch (JsonException)
            {
                return new Settings();
            }
        }
    }
}
