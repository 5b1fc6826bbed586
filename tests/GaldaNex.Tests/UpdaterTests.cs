/*
 * Tests the updater against a Version file and a zip package in the folder named by
 * GALDANEX_UPDATES. Versions equal to or older than the running one are not offered. A newer
 * version whose package is missing makes the download fail. Once the package exists, a shown
 * MainWindow downloads it and asks once about restarting. After the window closes, a log beside
 * the updater must list the arguments it was given.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GaldaNex.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void NewerVersionIsDownloadedAndHandedToTheUpdaterAtExit()
        {
            string folder = Environment.GetEnvironmentVariable("GALDANEX_UPDATES");
            string version = Path.Combine(folder, "Version");
            Version current = MainWindow.RConVersion;
            Version newer = new Version(current.Major, current.Minor, current.Build, current.Revision + 1);
            string log = Path.Combine(Path.GetDirectoryName(Updater.UpdaterFile), "Updater.log");
            string package = Path.Combine(folder, "EPMRCon " + newer + ".zip");
            // The log is removed first so that the final wait can only be met by a log this run
            // writes.
            File.Delete(log);
            File.Delete(package);
            try
            {
                File.WriteAllText(version, current + "\n");
                Assert.False(Updater.IsUpdateAvailable());
                // A lower major version must not be offered, whatever its later parts, and neither
                // must a lower minor one.
                File.WriteAllText(version, new Version(current.Major - 1, 12, 31, 9) + "\n");
                Assert.False(Updater.IsUpdateAvailable());
                File.WriteAllText(version, new Version(current.Major, current.Minor - 1, 28, 9) + "\n");
                Assert.False(Updater.IsUpdateAvailable());

                // A package the server doesn't have is reported, not made ready.
                File.WriteAllText(version, newer + "\n");
                AsyncCompletedEventArgs failed = null;
                AsyncCompletedEventHandler handler = (sender, e) => failed = e;
                Updater.DownloadComplete += handler;
                Assert.True(Updater.IsUpdateAvailable());
                // IsUpdateAvailable returns before the download ends, so its failure is awaited
                // through DownloadComplete.
                Assert.True(Ui.WaitUntil(() => failed != null));
                Updater.DownloadComplete -= handler;
                Assert.NotNull(failed.Error);
                Assert.False(Updater.UpdateReady);

                // The window checks at start, downloads, and asks whether to restart afterwards.
                File.WriteAllText(package, "the update");
                using (MainWindow window = new MainWindow())
                {
                    window.Show();
                    // The wait ends once Restart is true, and exactly one dialog, answered Yes,
                    // must have appeared by then.
                    Assert.Equal(1, Ui.AnswerDialogs(() => Ui.WaitUntil(() => Updater.Restart), DialogResult.Yes));
                    Assert.Equal("the update", File.ReadAllText(Updater.DestinationFile));
                    Assert.Equal(newer, Updater.NewVersion);
                    window.Close();
                }
            }
            finally
            {
                File.Delete(version);
                File.Delete(package);
                // Later windows of this run have no update to hand on.
                typeof(Updater).GetProperty("UpdateReady").SetValue(null, false);
            }
            // This is checked outside the try, after the window is closed, and the test waits up
            // to ten seconds for the log to appear.
            Assert.True(Ui.WaitUntil(() => File.Exists(log)));
            string[] arguments = File.ReadAllLines(log);
            Assert.Equal(new[] { Updater.DestinationFile, Application.StartupPath, "True" }, arguments);
        }
    }
}
