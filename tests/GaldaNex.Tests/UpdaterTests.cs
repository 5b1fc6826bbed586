using System;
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
            File.Delete(log);
            try
            {
                File.WriteAllText(version, current + "\n");
                Assert.False(Updater.IsUpdateAvailable());
                File.WriteAllText(version, new Version(current.Major - 1, 12, 31, 9) + "\n");
                Assert.False(Updater.IsUpdateAvailable());
                File.WriteAllText(version, new Version(current.Major, current.Minor - 1, 28, 9) + "\n");
                Assert.False(Updater.IsUpdateAvailable());

                // The window checks at start, downloads, and asks whether to restart afterwards.
                File.WriteAllText(version, newer + "\n");
                File.WriteAllText(Path.Combine(folder, "EPMRCon " + newer + ".zip"), "the update");
                using (MainWindow window = new MainWindow())
                {
                    window.Show();
                    Assert.Equal(1, Ui.AnswerDialogs(() => Ui.WaitUntil(() => Updater.Restart), DialogResult.Yes));
                    Assert.Equal("the update", File.ReadAllText(Updater.DestinationFile));
                    Assert.Equal(newer, Updater.NewVersion);
                    window.Close();
                }
            }
            finally
            {
                File.Delete(version);
                // Later windows of this run have no update to hand on.
                typeof(Updater).GetProperty("UpdateReady").SetValue(null, false);
            }
            Assert.True(Ui.WaitUntil(() => File.Exists(log)));
            string[] arguments = File.ReadAllLines(log);
            Assert.Equal(new[] { Updater.DestinationFile, Application.StartupPath, "True" }, arguments);
        }
    }
}
