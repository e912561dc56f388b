/*
 * Two start-up checks: the Settings form built in this process on an empty sandbox lists the two
 * displays, only the default profile and seven tabs; and the launcher run with no arguments starts
 * the separate Settings program, found by its path in a process's command line and then killed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AutoFrequency.Tests
{
    public class StartTests
    {
        [Fact]
        public void SettingsWindowOpensOnAnEmptyConfiguration()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                form.Show();
                var displays = Sandbox.Find<ComboBox>(form, "ComboBoxDisplayChoiceNoTrans");
                Assert.Equal(new[] { "0. Stand-in Display Adapter 1 - main", "1. Stand-in Display Adapter 2" }, displays.Items.Cast<string>());
                var profiles = Sandbox.Find<ComboBox>(form, "cmbProfileNoTrans");
                Assert.Equal(new[] { AutoFrequencySettings.AutoFrequencySettings.defaultProfile }, profiles.Items.Cast<string>());
                Assert.Equal(7, Sandbox.Find<TabControl>(form, "tabControl1").TabPages.Count);
            }
        }

        [Fact]
        public void LauncherWithoutArgumentStartsTheSettingsWindow()
        {
            using (var sandbox = new Sandbox())
            {
                var launcher = sandbox.Start("AutoFrequency.exe");
                Assert.True(launcher.WaitForExit(30000));
                string settings = System.IO.Path.Combine(Sandbox.Bin, "AutoFrequency.Settings.exe");
                // The launcher may end before Settings appears, so this polls; killing before the
                // assertion means a failure leaves no window open.
                bool started = Sandbox.Pump(() => System.Diagnostics.Process.GetProcesses().Any(p => Sandbox.CommandLine(p).Contains(settings)));
                Sandbox.KillAll(settings);
                Assert.True(started);
            }
        }
    }
}
