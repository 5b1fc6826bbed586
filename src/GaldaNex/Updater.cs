using System;
using System.Net;
using System.IO;
using System.ComponentModel;

namespace GaldaNex
{
    /// <summary>
    /// Provides update checking/downloading functionality
    /// </summary>
    public static class Updater
    {
        /// <summary>
        /// Set to true when the update is downloaded and ready to be installed
        /// </summary>
        public static bool UpdateReady { get; private set; }

        /// <summary>
        /// The new version number which is YYYY.MM.DD.Build
        /// </summary>
        public static Version NewVersion { get; private set; }

        /// <summary>
        /// Returns the download location of the update file
        /// </summary>
        public static string DestinationFile { get; private set; }

        /// <summary>
        /// Returns the progress of the ongoing download for the new update
        /// </summary>
        public static int DownloadProgress { get; private set; }

        /// <summary>
        /// Fires when the download progress changes
        /// </summary>
        public static event DownloadProgressChangedEventHandler DownloadProgressChanged;

        /// <summary>
        /// Fires when the download is complete, or has failed (its Error then says why)
        /// </summary>
        public static event AsyncCompletedEventHandler DownloadComplete;

        /// <summary>
        /// Fires when the download start
        /// </summary>
        public static event EventHandler DownloadStarted;

        /// <summary>
        /// Returns the current version stored inside the exe file
        /// </summary>
        private static Version currentVersion;

        private static string downloadsFolder;

        /// <summary>
        /// Returns true when a download is currently active
        /// </summary>
        public static bool DownloadActive { get; private set; }

        /// <summary>
        /// Indicates the updater file location. This will be used when the tool exits.
        /// </summary>
        public static string UpdaterFile { get; private set; }

        /// <summary>
        /// Indicates if the tool should restart after upgrade
        /// </summary>
        public static bool Restart { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        static Updater()
        {
            // Read once, when the class is first used; every later check compares against this
            // value.
            currentVersion = MainWindow.RConVersion;
            UpdateReady = false;
            DownloadActive = false;
            Restart = false;
            // Both the package and the updater land in this per-user folder, so each new download
            // replaces the earlier file of the same name.
            downloadsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WELVAZA DayZ RCon Tool", "Downloads");
            DestinationFile = Path.Combine(downloadsFolder, "EPMRCon.zip");
            UpdaterFile = Path.Combine(downloadsFolder, "Updater.exe");

            // Created here because the downloads write straight into this folder and do not create
            // it.
            if(!Directory.Exists(downloadsFolder))
            {
                Directory.CreateDirectory(downloadsFolder);
            }
        }

        /// <summary>
        /// Returns true if the current version is out of date 
        /// Pings the server with the current version, if there is a newer one an update is downloaded
        /// </summary>
        /// <returns></returns>
        public static bool IsUpdateAvailable()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // A count of 4 keeps any further dots inside the last part, and dropping empty
                    // entries lets a leading dot through. Fewer than four parts, or a non-number,
                    // throws and ends up as false below.
                    string[] versionSplit = wc.DownloadString("http://updates.example/RCon/Version").Split(new char[] { '.' }, 4, StringSplitOptions.RemoveEmptyEntries);

                    // Seperate version numbers .2012.05.16.0
                    int year = Int32.Parse(versionSplit[0]);
                    int month = Int32.Parse(versionSplit[1]);
                    int day = Int32.Parse(versionSplit[2]);
                    // The response may end in a newline, which is stripped from the last part
                    // only.
                    int build = Int32.Parse(versionSplit[3].TrimEnd('\n'));

                    // Checks if year is greater
                    if (currentVersion.Major < year ||                                          // if year greater than currentVersion
                       (currentVersion.Minor < month && currentVersion.Major <= year) ||        // if month greater than currentVersion && year greater than or equal to currentVersion
                       (currentVersion.Build < day && currentVersion.Minor <= month && currentVersion.Major <= year) ||  // if day greater than currentVersion && month & year greater than or equal to currentVersion
                       (currentVersion.Revision < build && currentVersion.Build <= day && currentVersion.Minor <= month && currentVersion.Major <= year)) // if build greater than currentVersion && day & month & year greater than or equal to currentVersion
                    {
                        
                        // Leading zeros are lost in parsing: server text "2012.05.16.0" gives
                        // 2012.5.16.0, so the package is fetched as "EPMRCon 2012.5.16.0.zip".
                        NewVersion = new Version(year, month, day, build);
                        Download();
                        
                        // True means the download was started, not finished; UpdateReady only
                        // turns true once DownloadCompletePrivate has both files.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Couldn't connect so return false
                return false;
            }
        }

        /// <summary>
        /// Downloads the update file from the server
        /// </summary>
        private static void Download()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadCompletePrivate);
                    wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChangedPrivate);
                    // Starts in the background and returns at once; progress and completion arrive
                    // through the two handlers attached above.
                    wc.DownloadFileAsync(new Uri(string.Format("http://updates.example/RCon/Download/EPMRCon {0}.zip", NewVersion.ToString())), DestinationFile);

                    if(DownloadStarted != null)
                    {
                        // The class is static, so there is no sender to pass.
                        DownloadStarted(null, EventArgs.Empty);
                    }

                    DownloadActive = true;
                }
            }
            catch
            {
                UpdateReady = false;
                DownloadActive = false;
            }
        }

        /// <summary>
        /// Invokes the DownloadProgressChanged event when the client fires its own DownloadProgressChanged event. 
        /// Updates the DownloadProgress value to the latest.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DownloadProgressChangedPrivate(object sender, DownloadProgressChangedEventArgs e)
        {
            // Stored before raising the event so handlers reading DownloadProgress see the new
            // value.
            DownloadProgress = e.ProgressPercentage;

            if (DownloadProgressChanged != null)
            {
                DownloadProgressChanged(sender, e);
            }
        }

        /// <summary>
        /// Handles the DownloadComplete event from the web client.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DownloadCompletePrivate(object sender, AsyncCompletedEventArgs e)
        {
            // Return if the download wasn't completed in the first place; a failed one is reported.
            if(e.Cancelled || e.Error != null)
            {
                UpdateReady = false;
                DownloadActive = false;
                // A cancellation without an error raises no DownloadComplete at all.
                if (e.Error != null && DownloadComplete != null)
                {
                    DownloadComplete(sender, e);
                }
                return;
            }

            // Retrieve the updater, required for installation
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // Fetched synchronously inside the completion handler, so the event below
                    // waits until the updater is on disk too.
                    wc.DownloadFile("http://updates.example/RCon/Download/Updater.exe", UpdaterFile);
                }

                // Set only after both the package and the updater have downloaded.
                UpdateReady = true;
                DownloadActive = false;

                if (DownloadComplete != null)
                {
                    DownloadComplete(sender, e);
                }
            }
            catch (Exception ex)
            {
                UpdateReady = false;
                DownloadActive = false;

                if (DownloadComplete != null)
                {
                    // An updater failure is reported through the same event, so subscribers must
                    // check Error even though the package itself arrived.
                    DownloadComplete(sender, new AsyncCompletedEventArgs(ex, false, null));
                }
            }
        }
    }
}
