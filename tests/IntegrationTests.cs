/*
 * Runs the settings window's Windows integration tab, and the registry helper on its own, against
 * the registry. Tests press buttons found by name and then read back keys and values under
 * ClassesRoot and LocalMachine. Value returns null for a missing key, so one helper checks both
 * what was written and what was removed. RegistryCleanup is shared through IClassFixture: it is
 * built before the first test of the class and disposed once after the last. It deletes only root
 * keys that were absent when it was built.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AFRegistry;
using Microsoft.Win32;
using Xunit;

namespace AutoFrequency.Tests
{
    /// <summary>
    /// Removes, once a test class is done, the registry keys its tests created. Mono saves a changed
    /// key a few seconds after the change, even when its tree was deleted meanwhile, so the keys are
    /// deleted again after that delay.
    /// </summary>
    public sealed class RegistryCleanup : IDisposable
    {
        static readonly string[] ClassesRootKeys = { ".avi", ".iso", ".aftest", "SystemFileAssociations", "AutoFrequency.LaunchVideo", "applications", "DVD" };
        /// <summary>
        /// Evaluated when the fixture is constructed, before any test runs; Delete leaves the keys
        /// listed here alone.
        /// </summary>
        readonly string[] existing = ClassesRootKeys.Where(k => Registry.ClassesRoot.OpenSubKey(k) != null).ToArray();
        readonly bool softwareExisted = Registry.LocalMachine.OpenSubKey("SOFTWARE") != null;

        void Delete()
        {
            // Except(existing) keeps only keys the fixture did not find at construction. The
            // OpenSubKey check skips keys no test created, because DeleteSubKeyTree throws on a
            // missing key.
            foreach (string key in ClassesRootKeys.Except(existing).Where(k => Registry.ClassesRoot.OpenSubKey(k) != null))
                Registry.ClassesRoot.DeleteSubKeyTree(key);
            // LocalMachine\SOFTWARE follows the same rule: it is removed only if it did not exist
            // at construction.
            if (!softwareExisted && Registry.LocalMachine.OpenSubKey("SOFTWARE") != null)
                Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE");
        }

        public void Dispose()
        {
            Delete();
            // The second pass must run after that delayed save; with the first pass alone, the
            // deleted keys could be written back.
            System.Threading.Thread.Sleep(4000);
            Delete();
        }
    }

    /// <summary>
    /// The "Intégration windows" tab on Mono's registry. Keys that Windows itself provides are made
    /// here; every key a test creates is removed again.
    /// </summary>
    public class IntegrationTests : IClassFixture<RegistryCleanup>
    {
        const string Explorer = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\";
        /// <summary>
        /// Expected command value: the quoted path of AutoFrequency.exe in the startup folder,
        /// joined with a backslash, followed by the quoted %1 placeholder that the shell replaces
        /// with the file.
        /// </summary>
        readonly string command = "\"" + Application.StartupPath + "\\AutoFrequency.exe\" \"%1\"";

        /// <summary>
        /// Returns null when the key is absent instead of throwing. The default empty name reads
        /// the key's default value.
        /// </summary>
        static object Value(RegistryKey hive, string key, string name = "")
        {
            using (var opened = hive.OpenSubKey(key))
                return opened == null ? null : opened.GetValue(name);
        }

        static void Click(Form form, string button)
        {
            Sandbox.Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Checks each named item. IndexOf returns -1 for an item that is not in the list, and
        /// SetItemChecked then throws, so a misspelled item fails the test.
        /// </summary>
        static void Check(Form form, string list, params string[] items)
        {
            var box = Sandbox.Find<CheckedListBox>(form, list);
            foreach (string item in items)
                box.SetItemChecked(box.Items.IndexOf(item), true);
        }

        [Fact]
        public void CheckedExtensionsAreAssociated()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                Sandbox.ShowTab(form, "TabWindowsIntegration");
                Check(form, "CheckListAssociationNoTrans", ".avi", ".iso");
                Click(form, "BtAssociate");
                Assert.Equal(command, Value(Registry.ClassesRoot, @"AutoFrequency.LaunchVideo\Shell\Open\Command"));
                Assert.Equal(command, Value(Registry.ClassesRoot, @"applications\AutoFrequency.exe\Shell\Open\Command"));
                Assert.Equal("AutoFrequency.LaunchVideo", Value(Registry.ClassesRoot, ".avi"));
                Assert.Equal(Application.StartupPath + "\\AutoFrequency.Ressources.dll,-103", Value(Registry.ClassesRoot, @"SystemFileAssociations\.avi\DefaultIcon"));
                Assert.Equal(Application.StartupPath + "\\AutoFrequency.Ressources.dll,-102", Value(Registry.ClassesRoot, @"SystemFileAssociations\.iso\DefaultIcon"));
            }
        }

        [Fact]
        public void AutoplayAndDiscMenuInstallAndRemove()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                Sandbox.ShowTab(form, "TabWindowsIntegration");
                // The event-handler keys and DVD\Shell must exist before the buttons run, because
                // the handlers and menu entries are added under them.
                Registry.LocalMachine.CreateSubKey(Explorer + @"AutoplayHandlers\EventHandlers\PlayDVDMovieOnArrival").Close();
                Registry.LocalMachine.CreateSubKey(Explorer + @"AutoplayHandlers\EventHandlers\PlayBluRayOnArrival").Close();
                Registry.ClassesRoot.CreateSubKey(@"DVD\Shell").Close();
                // Each row holds the disc kind used in the handler name, the install button, the
                // uninstall button, the Windows event key the handler is registered under, and the
                // expected Action text.
                foreach (var kind in new[] { new[] { "DVD", "btAutoPlayDVD", "btUninstallAutoPlayDVD", "PlayDVDMovieOnArrival", "Lecture DVD" },
                                             new[] { "BD", "btAutoplayBD", "btUninstallAutoplayBD", "PlayBluRayOnArrival", "Lecture BD" } })
                {
                    string handler = "AutoFrequencyPlay" + kind[0] + "MovieOnArrival";
                    Click(form, kind[1]);
                    Assert.Equal(kind[4], Value(Registry.LocalMachine, Explorer + @"AutoplayHandlers\Handlers\" + handler, "Action"));
                    Assert.Equal("AutoFrequency.LaunchVideo", Value(Registry.LocalMachine, Explorer + @"AutoplayHandlers\Handlers\" + handler, "InvokeProgID"));
                    // Registration is an empty-string value named after the handler under the
                    // event's key. For the DVD row that name is
                    // AutoFrequencyPlayDVDMovieOnArrival.
                    Assert.Equal("", Value(Registry.LocalMachine, Explorer + @"AutoplayHandlers\EventHandlers\" + kind[3], handler));
                    Click(form, kind[2]);
                    Assert.Null(Registry.LocalMachine.OpenSubKey(Explorer + @"AutoplayHandlers\Handlers\" + handler));
                    Assert.Null(Value(Registry.LocalMachine, Explorer + @"AutoplayHandlers\EventHandlers\" + kind[3], handler));
                }
                // The key's default value is the menu text, and its Command subkey holds the same
                // open command that file associations use.
                Click(form, "BtInstallContextDVDBD");
                Assert.Equal("Lire avec AutoFrequency", Value(Registry.ClassesRoot, @"DVD\Shell\PlayWithAutoFrequency"));
                Assert.Equal(command, Value(Registry.ClassesRoot, @"DVD\Shell\PlayWithAutoFrequency\Command"));
                Click(form, "BtUninstallContextDVDBD");
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"DVD\Shell\PlayWithAutoFrequency"));
            }
        }

        [Fact]
        public void ProfileMenusInstallAndRemove()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                // A profile must exist before the integration tab can offer it, so one named Home
                // is created on the profiles tab first.
                Sandbox.ShowTab(form, "TabProfiles");
                Sandbox.Find<TextBox>(form, "TxtCreateProfileNoTrans").Text = "Home";
                Click(form, "BtCreateProfile");
                Sandbox.ShowTab(form, "TabWindowsIntegration");
                Check(form, "CheckListContextMenuProfilNoTrans", ".avi");
                Check(form, "CheckListProfilesNoTrans", "Home", "Lire avec AutoFrequency");
                Click(form, "BtConextProfile");
                // SubCommands names verbs whose commands live in Explorer's CommandStore under
                // LocalMachine. Each verb is "AutoFrequency." plus the profile name, and its
                // command passes /profile:Home before the file.
                Assert.Equal("AutoFrequency.Home", Value(Registry.ClassesRoot, @"SystemFileAssociations\.avi\Shell\AutoFrequency", "SubCommands"));
                Assert.Equal("\"" + Application.StartupPath + "\\AutoFrequency.exe\" \"/profile:Home\" \"%1\"", Value(Registry.LocalMachine, Explorer + @"CommandStore\shell\AutoFrequency.Home\Command"));
                Assert.Equal("Lire avec AutoFrequency", Value(Registry.ClassesRoot, @"SystemFileAssociations\.avi\Shell\AutoFrequencyDirect"));
                Assert.Equal(command, Value(Registry.ClassesRoot, @"SystemFileAssociations\.avi\Shell\AutoFrequencyDirect\Command"));
                Click(form, "BtUninstallConextProfile");
                // A null SubCommands value also results if the whole key is gone. The direct
                // entry, by contrast, must have its key removed.
                Assert.Null(Value(Registry.ClassesRoot, @"SystemFileAssociations\.avi\Shell\AutoFrequency", "SubCommands"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"SystemFileAssociations\.avi\Shell\AutoFrequencyDirect"));
            }
        }

        [Fact]
        public void SubCommandsListFollowsTheProfiles()
        {
            var registry = new AFRegistryClass("/opt/af/AutoFrequency.exe");
            string list = @"SystemFileAssociations\.aftest\Shell\AutoFrequency";
            registry.addRightClickSubMenu(".aftest", "A");
            registry.addRightClickSubMenu(".aftest", "B");
            // Adding A a second time must not duplicate it. The list stays
            // "AutoFrequency.A;AutoFrequency.B": entries joined by semicolons, in the order they
            // were first added.
            registry.addRightClickSubMenu(".aftest", "A");
            Assert.Equal("AutoFrequency.A;AutoFrequency.B", Value(Registry.ClassesRoot, list, "SubCommands"));
            registry.removeRightClickSubMenu(".aftest", "A");
            Assert.Equal("AutoFrequency.B", Value(Registry.ClassesRoot, list, "SubCommands"));
            registry.removeRightClickSubMenu(".aftest", "B");
            // Removing the last profile deletes the value instead of leaving an empty string.
            // Removing it again is not an error.
            Assert.Null(Value(Registry.ClassesRoot, list, "SubCommands"));
            registry.removeRightClickSubMenu(".aftest", "B");
            Assert.Null(Value(Registry.ClassesRoot, list, "SubCommands"));
        }
    }
}
