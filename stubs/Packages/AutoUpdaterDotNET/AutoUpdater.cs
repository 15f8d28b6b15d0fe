// Stand-in for the Autoupdater.NET package (not served here): AutoUpdater reads an update XML
// (<item><version/><url/><changelog/></item>) from an http(s) or file URL or a local path,
// compares its version with the running program's and asks the user, with message boxes,
// whether to download a newer one. Checks always run on the caller's thread.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public class UpdateInfoEventArgs : EventArgs
    {
        /// <summary>The version offered by the update file.</summary>
        public string CurrentVersion { get; set; }
        public Version InstalledVersion { get; set; }
        public string DownloadURL { get; set; }
        public string Changelog { get; set; }
        public bool IsUpdateAvailable { get; set; }
    }

    public interface IPersistenceProvider
    {
        Version GetSkippedVersion();

        DateTime? GetRemindLater();

        void SetSkippedVersion(Version version);

        void SetRemindLater(DateTime? remindLaterAt);
    }

    public static class AutoUpdater
    {
        private static Form owner;

        /// <summary>The result of the last check; null until one succeeded or after one failed.</summary>
        public static UpdateInfoEventArgs updateInfoArgs { get; private set; }

        public static IPersistenceProvider PersistenceProvider { get; set; }

        public static string AppTitle { get; set; }

        public static bool ReportErrors { get; set; }

        /// <summary>With a local update file, starts it with the "runas" verb.</summary>
        public static bool RunUpdateAsAdmin { get; set; }

        /// <summary>Kept for callers; checks are always synchronous here.</summary>
        public static bool Synchronous { get; set; }

        /// <summary>Kept for callers; the message boxes belong to the SetOwner form.</summary>
        public static bool TopMost { get; set; }

        public static event Action ApplicationExitEvent;

        public static void SetOwner(Form form)
        {
            owner = form;
        }

        /// <summary>
        /// Stores the time as the remind-later time of the PersistenceProvider. Until then a
        /// newer version is recorded in updateInfoArgs but the user is not asked.
        /// </summary>
        public static void SetTimer(DateTime remindLaterAt)
        {
            if (PersistenceProvider != null)
            {
                PersistenceProvider.SetRemindLater(remindLaterAt);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Start(string url)
        {
            // Under a test runner there is no entry assembly; the caller's assembly stands in.
            Assembly program = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            string caption = string.IsNullOrEmpty(AppTitle) ? program.GetName().Name : AppTitle;

            UpdateInfoEventArgs info;
            Version offered;
            try
            {
                info = ReadUpdateInfo(url);
                offered = new Version(info.CurrentVersion);
                info.InstalledVersion = program.GetName().Version;
                Version skipped = PersistenceProvider != null ? PersistenceProvider.GetSkippedVersion() : null;
                info.IsUpdateAvailable = offered > info.InstalledVersion && offered != skipped;
            }
            catch (Exception ex)
            {
                updateInfoArgs = null;
                if (ReportErrors)
                {
                    Show("Could not check for updates: " + ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            updateInfoArgs = info;

            if (!info.IsUpdateAvailable)
            {
                // A newer version the user chose to skip is passed over silently.
                if (offered <= info.InstalledVersion)
                {
                    Show("You are using the latest version (" + info.InstalledVersion + ").", caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }

            DateTime? remindLater = PersistenceProvider != null ? PersistenceProvider.GetRemindLater() : null;
            if (remindLater.HasValue && remindLater.Value > DateTime.Now)
            {
                return;
            }

            string question = "Version " + info.CurrentVersion + " is available (you have " + info.InstalledVersion + ")."
                + (string.IsNullOrWhiteSpace(info.Changelog) ? "" : Environment.NewLine + Environment.NewLine + info.Changelog.Trim())
                + Environment.NewLine + Environment.NewLine + "Do you want to download it now?";
            if (Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                Process.Start(GetStartInfo(info.DownloadURL));
            }
            catch (Exception ex)
            {
                if (ReportErrors)
                {
                    Show("Could not open " + info.DownloadURL + ": " + ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            Action exit = ApplicationExitEvent;
            if (exit != null)
            {
                exit();
            }
        }

        private static UpdateInfoEventArgs ReadUpdateInfo(string url)
        {
            XDocument document;
            if (File.Exists(url))
            {
                document = XDocument.Load(url);
            }
            else
            {
                using (WebClient client = new WebClient())
                using (MemoryStream stream = new MemoryStream(client.DownloadData(url)))
                {
                    document = XDocument.Load(stream);
                }
            }

            XElement item = document.Descendants("item").FirstOrDefault();
            if (item == null)
            {
                throw new InvalidDataException("The update file has no <item> element.");
            }
            string version = (string)item.Element("version");
            string download = (string)item.Element("url");
            if (string.IsNullOrWhiteSpace(version) || string.IsNullOrWhiteSpace(download))
            {
                throw new InvalidDataException("The update file needs both <version> and <url>.");
            }

            UpdateInfoEventArgs info = new UpdateInfoEventArgs();
            info.CurrentVersion = version.Trim();
            info.DownloadURL = download.Trim();
            info.Changelog = (string)item.Element("changelog");
            return info;
        }

        private static ProcessStartInfo GetStartInfo(string downloadUrl)
        {
            ProcessStartInfo start = new ProcessStartInfo(downloadUrl);
            start.UseShellExecute = true;
            Uri uri;
            if (Uri.TryCreate(downloadUrl, UriKind.Absolute, out uri) && uri.IsFile)
            {
                start.FileName = uri.LocalPath;
                if (RunUpdateAsAdmin)
                {
                    start.Verb = "runas";
                }
            }
            return start;
        }

        private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (owner != null && !owner.IsDisposed)
            {
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
