/*
 * Checks how the language helper translates the settings window. Choosing an entry in the language
 * combo box relabels controls, tab pages, list columns and combo items at once. The chosen
 * language survives a save and is applied to a new window. writeXML exports the live window's
 * texts, and getText returns string arrays by key.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AFLanguage;
using Xunit;

namespace AutoFrequency.Tests
{
    public class LanguageTests
    {
        static void Choose(Form form, string language)
        {
            // Setting SelectedItem raises the combo box's change event as a user choice would, so
            // the window relabels itself without a further call.
            Sandbox.Find<ComboBox>(form, "CmbLangueNoTrans").SelectedItem = language;
        }

        [Fact]
        public void ChoosingALanguageRelabelsTheWindow()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                form.Show();
                // A fresh configuration starts in French.
                Assert.Equal("Français", Sandbox.Find<ComboBox>(form, "CmbLangueNoTrans").Text);
                var save = Sandbox.Find<Button>(form, "BtSave");
                var columns = Sandbox.Find<ListView>(form, "ListAutoRefresh").Columns;
                var modes = Sandbox.Find<ComboBox>(form, "ComboVisualResolutionMode");
                var seconds = Sandbox.Find<Label>(form, "LblSecondsNoTrans");
                Choose(form, "English");
                // One array compare covers the form title, a button, a list view column header,
                // the first combo item and a label. Any one of these kinds of control left
                // untranslated fails the test.
                Assert.Equal(new[] { "AutoFrequency Settings", "Save", "From", "Show all resolutions.", "seconds." },
                    new[] { form.Text, save.Text, columns[0].Text, (string)modes.Items[0], seconds.Text });
                Assert.Equal("Media players", Sandbox.Find<TabPage>(form, "TabProgrammes").Text);
                Choose(form, "Polski");
                Assert.Equal(new[] { "AutoFrequency Ustawienia", "Zapisz", "Od", "Pokaż wszystkie rozdzielczości.", "sekund." },
                    new[] { form.Text, save.Text, columns[0].Text, (string)modes.Items[0], seconds.Text });
                Choose(form, "Français");
                Assert.Equal(new[] { "AutoFrequency Paramétrages", "Sauver", "De", "Afficher toutes les résolutions.", "seconde." },
                    new[] { form.Text, save.Text, columns[0].Text, (string)modes.Items[0], seconds.Text });
                Form window = form;
                // A language with no translation data leaves every text as it was instead of
                // blanking it.
                new AFLanguageClass { chooseLanguage = "Deutsch" }.TranslateForm(ref window);
                Assert.Equal(new[] { "AutoFrequency Paramétrages", "Sauver" }, new[] { form.Text, save.Text });
            }
        }

        [Fact]
        public void SavedLanguageIsAppliedWhenTheWindowOpens()
        {
            using (var sandbox = new Sandbox())
            {
                using (var form = new AutoFrequencySettings.AutoFrequencySettings())
                {
                    form.Show();
                    Choose(form, "English");
                    // Disposing the first window after saving leaves only the saved configuration
                    // for the second window to read.
                    Sandbox.Find<Button>(form, "BtSave").PerformClick();
                }
                using (var form = new AutoFrequencySettings.AutoFrequencySettings())
                {
                    form.Show();
                    Assert.Equal("English", Sandbox.Find<ComboBox>(form, "CmbLangueNoTrans").Text);
                    Assert.Equal("Save", Sandbox.Find<Button>(form, "BtSave").Text);
                }
            }
        }

        [Fact]
        public void WriteXmlExportsTheLiveWindow()
        {
            using (var sandbox = new Sandbox())
            using (var form = new AutoFrequencySettings.AutoFrequencySettings())
            {
                form.Show();
                Choose(form, "English");
                Assert.True(new AFLanguageClass().writeXML(form, sandbox.Root));
                var exported = new XmlDocument();
                exported.Load(Path.Combine(sandbox.Root, "AutoFrequencySettings.xml"));
                // The English title goes into the root's Description attribute, and each control's
                // text goes into an element named after the control. Combo items get the item
                // index appended: index 1 is the second entry, because "Show all resolutions." is
                // item 0.
                Assert.Equal("AutoFrequency Settings", exported.DocumentElement.GetAttribute("Description"));
                Assert.Equal("Save", exported.SelectSingleNode("AutoFrequencySettings/BtSave").InnerText);
                Assert.Equal("Show the refresh rate only.", exported.SelectSingleNode("AutoFrequencySettings/ComboVisualResolutionMode1").InnerText);
                // The language box, whose name ends in NoTrans, is left out of the export.
                Assert.Null(exported.SelectSingleNode("AutoFrequencySettings/CmbLangueNoTrans"));
            }
        }

        [Fact]
        public void UpdateTextsComeInTheOrderTheUpdateCheckReads()
        {
            var language = new AFLanguageClass { chooseLanguage = "English" };
            Assert.Equal(new[] { "Current version: ", "Checking for a newer version...",
                "A new version of AutoFrequency is available. Do you want to open the download page?",
                "AutoFrequency update", "AutoFrequency is up to date." }, language.getText("autoupdate"));
            language.chooseLanguage = "Polski";
            Assert.Equal("AutoFrequency jest aktualny.", language.getText("autoupdate")[4]);
            // An unknown key yields a one-element array holding null, not an empty array or an
            // exception.
            Assert.Equal(new string[] { null }, language.getText("none"));
        }
    }
}
