/*
 * Exercises the virtual-drive tab of the Settings window only through its controls, with Sandbox
 * helpers to show the tab, find controls by name and answer the file dialog a button opens. One
 * test picks the known program and checks that the four texts fill, follow the drive index combo
 * and clear on delete. The other picks a different executable and checks that a refusal box
 * appears and that no program is recorded.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AutoFrequency.Tests
{
    public class VirtualDriveTabTests
    {
        /// <summary>
        /// Sees the refusal box through the messages sent to it, and answers it. Under Mono the Return that
        /// closes the file dialog is at times delivered again to the box that follows, which then closes
        /// before a script outside the process could find it.
        /// </summary>
        class RefusalWatch : IMessageFilter
        {
            public string Caption = "";

            public bool PreFilterMessage(ref Message m)
            {
                // FromHandle yields null for windows this process's WinForms does not own, and
                // FindForm climbs from any child control to its form, so messages to the box's
                // buttons or labels also find it.
                Form box = Control.FromHandle(m.HWnd)?.FindForm();
                if (box != null && box.Text.Contains("lection d'application"))
                {
                    Caption = box.Text;
                    // Setting DialogResult on a modal form closes it, so its ShowDialog returns OK
                    // and the code under test runs on.
                    box.DialogResult = DialogResult.OK;
                }
                // Returning false passes every message on to its target unchanged.
                return false;
            }
        }

        [Fact]
        public void ChoosingTheProgramFillsTheTextsForTheDriveIndex()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                Sandbox.ShowTab(form, "TabISO");
                var program = Sandbox.Find<Label>(form, "LabelVirtualDriveSelected");
                var name = Sandbox.Find<Label>(form, "LabelVirtualDriveAppNameNoTrans");
                var mount = Sandbox.Find<TextBox>(form, "MountVirtualDriveNoTrans");
                var unmount = Sandbox.Find<TextBox>(form, "UnmountVirtualDriveNoTrans");
                string dtlite = Path.Combine(Sandbox.Bin, "DTLite.exe");
                Sandbox.Answer(sandbox, Sandbox.Find<Button>(form, "BtSelectExecVirtualDriveNoTrans"), dtlite);
                // Choosing DTLite.exe fills the mount text with a {0} slot for the image path and
                // the drive index 0 in both texts.
                Assert.Equal(new[] { dtlite, "DAEMON Tools Lite", "-mount 0, \"{0}\"", "-unmount 0" }, new[] { program.Text, name.Text, mount.Text, unmount.Text });
                Sandbox.Find<ComboBox>(form, "CmbDriveIndexNoTrans").SelectedIndex = 2;
                // Selecting index 2 rewrites the index in both the mount and the unmount text.
                Assert.Equal(new[] { "-mount 2, \"{0}\"", "-unmount 2" }, new[] { mount.Text, unmount.Text });
                Sandbox.Find<Button>(form, "BtDeleteVirtualDrive").PerformClick();
                Assert.Equal(new[] { "", "", "", "" }, new[] { program.Text, name.Text, mount.Text, unmount.Text });
            }
        }

        [Fact]
        public void UnknownProgramIsRefused()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                Sandbox.ShowTab(form, "TabISO");
                string other = Path.Combine(Sandbox.Bin, "AutoFrequency.exe");
                var refusal = new RefusalWatch();
                // The filter is added before the dialog opens so that it sees the refusal box, and
                // removed afterwards so that it does not watch other tests.
                Application.AddMessageFilter(refusal);
                Sandbox.Answer(sandbox, Sandbox.Find<Button>(form, "BtSelectExecVirtualDriveNoTrans"), other);
                Application.RemoveMessageFilter(refusal);
                // A caption is set only if the refusal box was shown.
                Assert.NotEqual("", refusal.Caption);
                Assert.Equal("", Sandbox.Find<Label>(form, "LabelVirtualDriveSelected").Text);
            }
        }
    }
}
