// Stand-in for the Autoupdater.NET package (not served here): keeps the skipped version and the
// remind-later time in a JSON file, e.g. {"SkippedVersion": "1.2.3.4", "RemindLaterAt": "2024-01-01T10:00:00"}.
using System;
using System.IO;
using Newtonsoft.Json;

namespace AutoUpdaterDotNET
{
    public class JsonFilePersistenceProvider : IPersistenceProvider
    {
        private readonly string path;

        public JsonFilePersistenceProvider(string path)
        {
            this.path = path;
        }

        public Version GetSkippedVersion()
        {
            string skipped = Read().SkippedVersion;
            return string.IsNullOrEmpty(skipped) ? null : new Version(skipped);
        }

        public DateTime? GetRemindLater()
        {
            return Read().RemindLaterAt;
        }

        public void SetSkippedVersion(Version version)
        {
            Settings settings = Read();
            settings.SkippedVersion = version != null ? version.ToString() : null;
            Write(settings);
        }

        public void SetRemindLater(DateTime? remindLaterAt)
        {
            Settings settings = Read();
            settings.RemindLaterAt = remindLaterAt;
            Write(settings);
        }

        private Settings Read()
        {
            if (!File.Exists(path))
            {
                return new Settings();
            }
            return JsonConvert.DeserializeObject<Settings>(File.ReadAllText(path)) ?? new Settings();
        }

        private void Write(Settings settings)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }

        private class Settings
        {
            public string SkippedVersion { get; set; }
            public DateTime? RemindLaterAt { get; set; }
        }
    }
}
