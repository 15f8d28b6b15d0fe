/*
 * Wraps the static AutoUpdater settings so the app can check for updates both on a timer and on
 * request. The constructor first configures the updater with the main form as owner, so
 * MainForm.Instance must already exist. It then schedules a check every 12 hours. Manual checks
 * clear the saved skip and remind-later choices first, so a version the user skipped or postponed
 * is offered again.
 */
using System;
using System.IO;
using System.Threading;

using AutoUpdaterDotNET;

using Localization;

namespace TopEmailMarketing.UpdateHelpers
{
   public class UpdateHelper
   {
      private System.Windows.Threading.DispatcherTimer UpdateTimer;

      #region Properties

      public static string CurrentVersion
      {
         get
         {
            // Returns an empty string until update info has been recorded.
            if (AutoUpdater.updateInfoArgs != null)
            {
               return AutoUpdater.updateInfoArgs.CurrentVersion;
            }
            return string.Empty;
         }
      }
      public static bool IsUpdateAvailable
      {
         get { return AutoUpdater.updateInfoArgs != null && AutoUpdater.updateInfoArgs.IsUpdateAvailable; }
      }

      #endregion

      #region Constructors

      public UpdateHelper()
      {
         InitUpdater();
         AutoCheckForUpdate(TimeSpan.FromHours(12));
      }

      #endregion

      #region Auto Update Function

      public void AutoCheckForUpdate(TimeSpan timeSpan)
      {
         // With no update link, no timer is created and automatic checks never run.
         if (!string.IsNullOrWhiteSpace(MainForm.UpdateLink))
         {
            // A DispatcherTimer fires its first tick only after one full interval, not at
            // construction.
            UpdateTimer = new System.Windows.Threading.DispatcherTimer { Interval = timeSpan };
            UpdateTimer.Tick += (sender, e) =>
            {
               AutoUpdater.Start(MainForm.UpdateLink);
               MainForm.Instance.SetUpdateInfo();
            };
            UpdateTimer.Start();
         }
      }

      public void ManualCheckForUpdate()
      {
         AutoUpdater.PersistenceProvider.SetSkippedVersion(null);
         AutoUpdater.PersistenceProvider.SetRemindLater(null);

         // Set time
         AutoUpdater.SetTimer(DateTime.Now.Subtract(TimeSpan.FromMinutes(1)));
         CheckForUpdate(); // Manual
         MainForm.Instance.isUpdating = true;
      }
      private void AutoUpdater_ApplicationLaunchEvent()
      {
         MainForm.Instance.isUpdating = true;
      }

      public void CheckForUpdate()
      {
         if (!string.IsNullOrWhiteSpace(MainForm.UpdateLink))
         {
            AutoUpdater.Start(MainForm.UpdateLink);
         }
      }

      #endregion

      #region Update Info Functions

      public void InitUpdater()
      {
         AutoUpdater.RunUpdateAsAdmin = true;
         AutoUpdater.AppTitle = StringPool.GetString692();
         AutoUpdater.ReportErrors = true;
         AutoUpdater.ApplicationExitEvent += () =>
         {
            // Waits three seconds before Application.Exit, once the updater signals that the app
            // should close.
            Thread.Sleep(3000); // wait for app close
            System.Windows.Forms.Application.Exit();
         };
         // The JSON file lives in the current working directory, which may differ from the
         // executable's folder.
         AutoUpdater.PersistenceProvider = new JsonFilePersistenceProvider(Path.Combine(Environment.CurrentDirectory, StringPool.GetString693()));
         
         AutoUpdater.Synchronous = true; // đồng bộ hàm chạy với thread chính (false thì thread khác)
         AutoUpdater.SetOwner(MainForm.Instance); // set form Owner
         AutoUpdater.TopMost = true;
      }

      #endregion
   }
}
