/*
 * Drives the Settings form in this process through its controls, each found by name, as a user
 * would. Every test creates its Sandbox before the form, because the Sandbox sets the process
 * environment that gives the form its config folder and display state. Modal dialogs, such as the
 * Open file box and the Yes confirmation, are answered by xdotool scripts started just before the
 * click that opens them, since PerformClick does not return while the dialog is open. Add, Create,
 * Row and Files wrap steps the tests repeat, and the saved XML files in the sandbox's config
 * folder are checked directly.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AutoFrequency.Tests
{
    /// <summary>The Settings window's tabs, driven through their controls as a user drives them.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// Searches the form's controls depth first, returning null when no control has the name;
        /// the cast throws if the named control is of another type.
        /// </summary>
        static T Get<T>(Form form, string name) where T : Control
        {
            return Sandbox.Find<T>(form, name);
        }

        /// <summary>
        /// Returns every sub-item's text with the row's own text first, so a whole row can be
        /// compared as one array, in column order.
        /// </summary>
        static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>Fills the rule fields and clicks Ajouter; returns how many rules the list then holds.</summary>
        static int Add(Form form, string from, string to, int display, string mode)
        {
            Get<ComboBox>(form, "ComboBoxFrameRateFromNoTrans").Text = from;
            Get<ComboBox>(form, "ComboBoxFrameRateToNoTrans").Text = to;
            // The index chooses the display, and the mode list below is then rebuilt for that
            // display.
            Get<ComboBox>(form, "ComboBoxDisplayChoiceNoTrans").SelectedIndex = display;
            var modes = Get<ComboBox>(form, "ComboBoxResolutionChoiceNoTrans");
            // IndexOf gives -1 for a mode that is not listed, and SelectedIndex -1 leaves no mode
            // chosen; passing "" uses this to test a rule with no mode.
            modes.SelectedIndex = modes.Items.IndexOf(mode);
            Get<Button>(form, "BtAdd").PerformClick();
            // A rejected rule leaves the count unchanged, so callers detect refusals by comparing
            // counts.
            return Get<ListView>(form, "ListAutoRefresh").Items.Count;
        }

        [Fact]
        public void FrequencyTabListsDisplaysAndModes()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                // The form must be shown before its combo boxes fill and before their selection
                // handlers run.
                form.Show();
                var display = Get<ComboBox>(form, "ComboBoxDisplayChoiceNoTrans");
                var view = Get<ComboBox>(form, "ComboVisualResolutionMode");
                var modes = Get<ComboBox>(form, "ComboBoxResolutionChoiceNoTrans");
                File.WriteAllText(sandbox.DisplayState, "1920 1080 32 60\n1280 720 32 50\n");
                display.SelectedIndex = 1;
                Assert.Equal("Stand-in Monitor 2", Get<Label>(form, "LblMonitorNoTrans").Text);
                Assert.Equal(6, modes.Items.Count);
                Assert.Equal("3. 1280 x 720, 32 bits, 24 Hz", modes.Items[3]);
                // View 1 lists refresh rates only, so each distinct rate appears once.
                view.SelectedIndex = 1;
                Assert.Equal(new[] { "24", "50", "60" }, modes.Items.Cast<string>());
                // View 2 keeps only the modes with the current resolution, here entries 3 to 5.
                view.SelectedIndex = 2;
                Assert.Equal(new[] { "3. 1280 x 720, 32 bits, 24 Hz", "4. 1280 x 720, 32 bits, 50 Hz", "5. 1280 x 720, 32 bits, 60 Hz" }, modes.Items.Cast<string>());
            }
        }

        [Fact]
        public void AjouterChecksTheRuleAndSupprimerRemovesIt()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                form.Show();
                var rules = Get<ListView>(form, "ListAutoRefresh");
                Assert.Equal(1, Add(form, "23.976", "24.000", 1, "3. 1280 x 720, 32 bits, 24 Hz"));
                // Row columns: from, to, display, mode, refresh, height, width, bits and display
                // id.
                Assert.Equal(new[] { "23.976", "24.000", "1. Stand-in Display Adapter 2", "3. 1280 x 720, 32 bits, 24 Hz", "24", "720", "1280", "32", "1" }, Row(rules.Items[0]));
                Get<ComboBox>(form, "ComboVisualResolutionMode").SelectedIndex = 1;
                // In the refresh-only view the mode is just "50", so the row shows "50 Hz" and
                // zero for height, width and bits.
                Assert.Equal(2, Add(form, "49.000", "50.000", 0, "50"));
                Assert.Equal(new[] { "49.000", "50.000", "0. Stand-in Display Adapter 1 - main", "50 Hz", "50", "0", "0", "0", "0" }, Row(rules.Items[1]));
                // From 25.000 above to 24.000 is refused; the appended word names the failing case
                // in the assertion message.
                Assert.Equal("2 above", Add(form, "25.000", "24.000", 0, "50") + " above");
                // Text that is not a number is refused.
                Assert.Equal("2 text", Add(form, "2x.000", "30.000", 0, "50") + " text");
                // A range that starts at 23.976, the first rule's start, is refused.
                Assert.Equal("2 taken", Add(form, "23.976", "30.000", 0, "50") + " taken");
                // With no mode chosen the rule is refused.
                Assert.Equal("2 mode", Add(form, "29.000", "30.000", 0, "") + " mode");
                rules.Items[0].Selected = true;
                // Supprimer removes the selected row, leaving only the 49.000 rule.
                Get<Button>(form, "BtSupprimer").PerformClick();
                Assert.Equal("49.000", rules.Items.Cast<ListViewItem>().Single().Text);
            }
        }

        [Fact]
        public void PlayersTabEditsTheSelectedRow()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                Sandbox.ShowTab(form, "TabProgrammes");
                var players = Get<ListView>(form, "listPrograms");
                // On an empty configuration no row has a program, and every row is shown in red.
                Assert.All(players.Items.Cast<ListViewItem>(), row => Assert.Equal(System.Drawing.Color.Red, row.ForeColor));
                players.Items[4].Selected = true;
                // Row 4 is the Video row; the script waits for the Open dialog, types the path and
                // presses Return while the click blocks.
                Sandbox.Answer(sandbox, Get<Button>(form, "BtSelectExecVideoNoTrans"), Sandbox.Player);
                Assert.Equal(Sandbox.Player, Get<Label>(form, "LabelVideoSelected").Text);
                // A newly chosen program gets the default arguments, the quoted file placeholder.
                Assert.Equal("\"{0}\"", Get<TextBox>(form, "TextBoxVideoArgumentsNoTrans").Text);
                Get<TextBox>(form, "TextBoxVideoArgumentsNoTrans").Text = "--full \"{0}\"";
                Get<NumericUpDown>(form, "TimerValueNoTrans").Value = 3;
                // Edits to the boxes are copied into the selected row at once, before any save.
                Assert.Equal(new[] { "Vidéo", Sandbox.Player, "--full \"{0}\"", "3" }, Row(players.Items[4]).Take(4));
                // Once the row has a program it is no longer red.
                Assert.NotEqual(System.Drawing.Color.Red, players.Items[4].ForeColor);
                // Row 4 is deselected first so that only one row is selected when the fields
                // reload.
                players.Items[4].Selected = false;
                players.Items[0].Selected = true;
                // The Bluray row has no program, so its fields reload as empty text and a zero
                // timer.
                Assert.Equal(new[] { "", "", "0" }, new[] { Get<Label>(form, "LabelVideoSelected").Text, Get<TextBox>(form, "TextBoxVideoArgumentsNoTrans").Text, Get<NumericUpDown>(form, "TimerValueNoTrans").Value.ToString() });
                players.Items[0].Selected = false;
                players.Items[4].Selected = true;
                // Selecting row 4 again brings back its edited arguments, showing they were stored
                // in the row and not only in the box.
                Assert.Equal("--full \"{0}\"", Get<TextBox>(form, "TextBoxVideoArgumentsNoTrans").Text);
            }
        }

        [Fact]
        public void SecondsLabelFollowsItsRules()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                form.Show();
                var messages = Get<ListBox>(form, "messagesList");
                // Messages 3 to 6 are replaced by markers, so the test reads which message the
                // label uses, whatever the language.
                for (int i = 3; i <= 6; i++)
                    messages.Items[i] = "item" + i;
                var timer = Get<NumericUpDown>(form, "TimerValueNoTrans");
                var label = Get<Label>(form, "LblSecondsNoTrans");
                // Expected marker per seconds value: 1 gives item3, 0 gives item6, 2, 4, 22 and 24
                // give item5, and 5, 12, 14 and 25 give item4.
                var expected = new[] { 1, 0, 2, 4, 5, 12, 14, 22, 24, 25 }.ToDictionary(v => v, v => v == 1 ? "item3" : v == 0 ? "item6" : new[] { 2, 4, 22, 24 }.Contains(v) ? "item5" : "item4");
                foreach (var pair in expected)
                {
                    // Setting the value 30 higher first makes the next assignment a real change,
                    // so the label's update runs even when the value was already equal.
                    timer.Value = pair.Key + 30;
                    timer.Value = pair.Key;
                    // The seconds value is prefixed on both sides so that a failure message shows
                    // which value failed.
                    Assert.Equal(pair.Key + " " + pair.Value, pair.Key + " " + label.Text);
                }
            }
        }

        [Fact]
        public void SaveWritesTheProfileFilesAndReloadShowsThem()
        {
            using (var sandbox = new Sandbox())
            {
                // Disposing this first form closes it before the files are checked and a second
                // form reads them back.
                using (var form = new AutoFrequencySettings.AutoFrequencySettings())
                {
                    form.Show();
                    Add(form, "23.976", "24.000", 0, "0. 1920 x 1080, 32 bits, 24 Hz");
                    Sandbox.ShowTab(form, "TabProgrammes");
                    // Row 1 is the DVD row, whose arguments are then changed.
                    Get<ListView>(form, "listPrograms").Items[1].Selected = true;
                    Get<TextBox>(form, "TextBoxVideoArgumentsNoTrans").Text = "dvd://{0}";
                    Get<CheckBox>(form, "CheckReturnFrequency").Checked = true;
                    Get<CheckBox>(form, "checkPopupWindows").Checked = false;
                    Get<CheckBox>(form, "chkSendIndexBDMV").Checked = true;
                    Get<CheckBox>(form, "CheckDebugMode").Checked = true;
                    Get<Button>(form, "BtSave").PerformClick();
                }
                // Saving writes all five configuration files, including those this test never
                // touched.
                Assert.Equal(new[] { "AutoFrequency.FrameRates.Config.xml", "AutoFrequency.Players.Config.xml", "AutoFrequency.Profiles.Config.xml", "AutoFrequency.Settings.Config.xml", "AutoFrequency.VirtualDrive.Config.xml" },
                    Directory.GetFiles(sandbox.Config).Select(Path.GetFileName).OrderBy(n => n));
                using (var form = new AutoFrequencySettings.AutoFrequencySettings())
                {
                    form.Show();
                    Assert.Equal(new[] { "23.976", "24.000", "0. Stand-in Display Adapter 1 - main", "0. 1920 x 1080, 32 bits, 24 Hz", "24", "1080", "1920", "32", "0" },
                        Row(Get<ListView>(form, "ListAutoRefresh").Items.Cast<ListViewItem>().Single()));
                    Assert.Equal("dvd://{0}", Get<ListView>(form, "listPrograms").Items[1].SubItems[2].Text);
                    // checkAdvanceMethod is expected checked after reload even though this test
                    // never set it.
                    Assert.Equal(new[] { true, false, true, true, true }, new[] { "CheckReturnFrequency", "checkPopupWindows", "chkSendIndexBDMV", "CheckDebugMode", "checkAdvanceMethod" }.Select(n => Get<CheckBox>(form, n).Checked));
                }
            }
        }

        [Fact]
        public void GeneralTabShowsDebugFolderAndDisablesAdvancedMethod()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                Sandbox.ShowTab(form, "TabParameters");
                var open = Get<Button>(form, "BtOpenDebugFolder");
                Assert.False(open.Enabled);
                Assert.False(Get<CheckBox>(form, "checkAdvanceMethod").Enabled);
                Get<CheckBox>(form, "CheckDebugMode").Checked = true;
                Assert.True(open.Enabled);
                Assert.True(Get<Panel>(form, "PnlDebugNoTrans").Visible);
                // Backslashes are replaced so that the shown folder compares equal to the
                // sandbox's slash-separated path.
                Assert.Equal(sandbox.Config, Get<Label>(form, "LblDebugFolderNoTrans").Text.Replace('\\', '/'));
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                form.Show();
                Assert.Equal("AutoFrequency 1.0.0.0", Get<Label>(form, "AboutAppNameNoTrans").Text);
            }
        }
    
        /// <summary>
        /// Names are sorted so that the assertions do not depend on directory order.
        /// </summary>
        static string[] Files(Sandbox sandbox)
        {
            return Directory.GetFiles(sandbox.Config).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        static void Create(Form form, string name, bool copy = false)
        {
            Get<TextBox>(form, "TxtCreateProfileNoTrans").Text = name;
            Get<CheckBox>(form, "CheckCopyFromProfile").Checked = copy;
            Get<Button>(form, "BtCreateProfile").PerformClick();
        }

        [Fact]
        public void ProfilesAreCreatedRenamedAndDeleted()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                Sandbox.ShowTab(form, "TabProfiles");
                var profiles = Get<ComboBox>(form, "cmbProfileNoTrans");
                // Saving first writes the default profile's files, which the copying create below
                // reads.
                Get<Button>(form, "BtSave").PerformClick();
                // The expected list shows "My Home 2!" kept as "MyHome2", and the empty, repeated
                // and "Profile" names that follow add nothing.
                Create(form, "My Home 2!", true);
                Create(form, "");
                Create(form, "MyHome2");
                Create(form, "Profile");
                Assert.Equal(new[] { " AutoFrequency", "MyHome2" }, profiles.Items.Cast<string>());
                Assert.Equal("MyHome2", profiles.Text);
                // The copy gives the new profile four files of its own, each with its name as
                // prefix.
                Assert.Equal(4, Files(sandbox).Count(f => f.StartsWith("MyHome2.AutoFrequency.")));
                Assert.True(Get<Button>(form, "BtRenameProfile").Enabled && Get<Button>(form, "BtDeleteProfile").Enabled && Get<Panel>(form, "pnlAutoLoadNoTrans").Visible);
                profiles.SelectedIndex = 0;
                // Rename, delete and the auto-load panel are offered only for a profile other than
                // the default.
                Assert.False(Get<Button>(form, "BtRenameProfile").Enabled || Get<Button>(form, "BtDeleteProfile").Enabled || Get<Panel>(form, "pnlAutoLoadNoTrans").Visible);
                profiles.SelectedIndex = 1;
                Get<TextBox>(form, "TxtProfileNewNameNoTrans").Text = "CinemaProfile";
                Get<Button>(form, "BtRenameProfile").PerformClick();
                Assert.Equal(new[] { " AutoFrequency", "CinemaProfile" }, profiles.Items.Cast<string>());
                Assert.Equal(4, Files(sandbox).Count(f => f.StartsWith("CinemaProfile.AutoFrequency.")));
                Assert.DoesNotContain(Files(sandbox), f => f.StartsWith("MyHome2."));
                profiles.SelectedItem = "CinemaProfile";
                // Started before the click, this answers the delete confirmation, which blocks
                // PerformClick until Yes is pressed.
                Process.Start("sh", "-c \"timeout 20 xdotool search --sync --onlyvisible --name '^Yes$' && xdotool key Return\"");
                Get<Button>(form, "BtDeleteProfile").PerformClick();
                Assert.Equal(new[] { " AutoFrequency" }, profiles.Items.Cast<string>());
                Assert.DoesNotContain(Files(sandbox), f => f.StartsWith("CinemaProfile."));
                Assert.DoesNotContain("CinemaProfile", File.ReadAllText(Path.Combine(sandbox.Config, "AutoFrequency.Profiles.Config.xml")));
            }
        }

        [Fact]
        public void AutoLoadRuleIsSavedAndShownAgain()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                // Written after the form is built; the later choice of "Tom's" depends on the form
                // reading this file after construction.
                sandbox.Write("AutoFrequency.Profiles.Config.xml", "<AutoFrequency><Profiles><Profile name=\"Tom's\"><DisplayResolution><PrimaryValue>1920</PrimaryValue>" +
                    "<SecondaryValue>1080</SecondaryValue><DisplayId>0</DisplayId></DisplayResolution></Profile></Profiles></AutoFrequency>");
                Sandbox.ShowTab(form, "TabProfiles");
                var profiles = Get<ComboBox>(form, "cmbProfileNoTrans");
                Create(form, "Small");
                Get<CheckBox>(form, "checkAutoLoadResolution").Checked = true;
                Get<TextBox>(form, "TxtAutoLoadWidthScreenNoTrans").Text = "1280";
                Get<TextBox>(form, "TxtAutoLoadHeightScreenNoTrans").Text = "720";
                Get<ComboBox>(form, "ComboBoxDisplayChoice2NoTrans").SelectedIndex = 1;
                Get<Button>(form, "BtSave").PerformClick();
                // Newlines and spaces are stripped and the one needed space is restored, so the
                // check ignores how the XML is indented.
                Assert.Contains("<Profile name=\"Small\"><DisplayResolution><PrimaryValue>1280</PrimaryValue><SecondaryValue>720</SecondaryValue><DisplayId>1</DisplayId></DisplayResolution></Profile>",
                    File.ReadAllText(Path.Combine(sandbox.Config, "AutoFrequency.Profiles.Config.xml")).Replace("\n", "").Replace(" ", "").Replace("Profilename", "Profile name"));
                // Choosing the default profile clears the auto-load fields, and choosing "Small"
                // again restores its saved values.
                profiles.SelectedIndex = 0;
                Assert.False(Get<CheckBox>(form, "checkAutoLoadResolution").Checked);
                profiles.SelectedItem = "Small";
                Assert.True(Get<CheckBox>(form, "checkAutoLoadResolution").Checked);
                Assert.Equal(new[] { "1280", "720", "1" }, new[] { Get<TextBox>(form, "TxtAutoLoadWidthScreenNoTrans").Text, Get<TextBox>(form, "TxtAutoLoadHeightScreenNoTrans").Text, Get<ComboBox>(form, "ComboBoxDisplayChoice2NoTrans").SelectedIndex.ToString() });
                profiles.SelectedItem = "Tom's";
                Assert.Equal(new[] { "1920", "1080", "0" }, new[] { Get<TextBox>(form, "TxtAutoLoadWidthScreenNoTrans").Text, Get<TextBox>(form, "TxtAutoLoadHeightScreenNoTrans").Text, Get<ComboBox>(form, "ComboBoxDisplayChoice2NoTrans").SelectedIndex.ToString() });
            }
        }

        [Fact]
        public void FrameRateBoxesTakeDigitsBackspaceAndOneDecimalPoint()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                form.Show();
                // Without an X input method the keypad's decimal key would type nothing in this
                // process.
                Sandbox.OpenInputMethod();
                foreach (string name in new[] { "ComboBoxFrameRateFromNoTrans", "ComboBoxFrameRateToNoTrans" })
                {
                    var box = Get<ComboBox>(form, name);
                    box.Text = "";
                    form.Activate();
                    box.Focus();
                    // Keystrokes go to the focused control, so typing starts only once the box has
                    // focus or three seconds pass.
                    Sandbox.Pump(() => box.Focused, 3000);
                    // Num Lock is turned on so KP_Decimal types a point; trace: 2, a refused, 4,
                    // point gives "24."; both keypad points are refused as second points; 5, 1, 7
                    // give "24.517", and BackSpace leaves "24.51".
                    var typing = Process.Start("sh", "-c \"sleep 1; xset q | grep -q 'Num Lock: *on' || xdotool key Num_Lock; xdotool type --delay 50 2a4.; xdotool key KP_Decimal; xdotool type 5; xdotool key KP_Decimal; xdotool type 17; xdotool key BackSpace\"");
                    // Pumping while the script runs lets the form handle each key as it arrives;
                    // the extra second catches the last messages.
                    Sandbox.Pump(() => typing.HasExited, 20000);
                    Sandbox.Pump(() => false, 1000);
                    Assert.Equal(name + " 24.51", name + " " + box.Text);
                }
            }
        }

        [Fact]
        public void ChoosingASecondProgramLearnsItsProcessName()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                Sandbox.ShowTab(form, "TabProgrammes");
                var players = Get<ListView>(form, "listPrograms");
                players.Items[1].Selected = true;
                // Writes an executable script and chooses it as the row's second program.
                string Choose(string name, string text)
                {
                    string path = Path.Combine(sandbox.Root, name);
                    File.WriteAllText(path, text);
                    Process.Start("chmod", "+x " + path).WaitForExit();
                    Sandbox.Answer(sandbox, Get<Button>(form, "BtSelectSecondProcessNoTrans"), path);
                    return path;
                }
                // A Python script that sleeps, so it stays alive long enough for the form to see
                // the process it runs as.
                string program = Choose("afsecond", "#!/usr/bin/python3\nimport time\ntime.sleep(30)\n");
                Assert.Equal(program, players.Items[1].SubItems[4].Text);
                // The process name learned by running the program is the interpreter, python3, not
                // the script's name.
                Assert.Contains("python3", players.Items[1].SubItems[5].Text);
                // Waits until no process's command line contains the script path, meaning the form
                // stopped the program it started.
                Assert.True(Sandbox.Pump(() => !Process.GetProcesses().Any(p => Sandbox.CommandLine(p).Contains(program))), "the program was not stopped");
                // A script that exits at once must still leave a non-empty process name.
                string launcher = Choose("afquick", "#!/bin/sh\nexit 0\n");
                Assert.Equal(launcher, players.Items[1].SubItems[4].Text);
                Assert.NotEqual("", players.Items[1].SubItems[5].Text);
            }
        }
    }
}
