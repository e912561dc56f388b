/*
 * A Windows Forms settings dialog for the AutoFrequency configuration kept under the user's
 * AppData AutoFrequency folder. It edits rules that map a range of video frame rates to a display
 * mode, a player program for each media type, virtual-drive mount commands, general options, named
 * profiles, and shell integration through the registry. On Load, initProgram reads the stored
 * configuration through AFXMLFullAccessClass into the controls. Handlers then edit the rows of
 * ListAutoRefresh and listPrograms directly, so those list views hold the working state until
 * BtSave_Click writes it back. Changing the profile combo reloads the whole form from that
 * profile's files.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using AFDisplayClass;
using AFLanguage;
using AFXMLFullAccess;
using AFRegistry;
using System.Text.RegularExpressions;
using System.Resources;
using System.Text;

namespace AutoFrequencySettings
{
    public partial class AutoFrequencySettings : Form
    {
        // Flag for keyDown
        private bool       _keyNum;
        /// <summary>
        /// Marks the default profile in the profile combo and lists. Created and renamed profile
        /// names keep only letters and digits, so this name, with its leading space, cannot clash
        /// with them.
        /// </summary>
        public const string defaultProfile = " AutoFrequency";
        public AutoFrequencySettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Startup: names the program-row sub-items, fills the About tab, then loads the default
        /// profile. Loading also runs the update check and fills the language list.
        /// </summary>
        private void AutoFrequencySettings_Load(object sender, EventArgs e)
        {
            // Configuration folder, built the same way in every handler that opens the XML store.
            string m_confpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";

            this.initListPrograms();
            this.initAbout();
            this.initProgram(m_confpath, "", true, true);
            // The XML-export button appears only when the startup path contains "Visual Studio"
            // and the user domain and user name match fixed values.
            this.BtCreateXMLNoTrans.Visible = (Application.StartupPath.Contains("Visual Studio") && SystemInformation.UserDomainName == "DOM" && SystemInformation.UserName=="caltelin");
        }
        /// <summary>
        /// Each designer row in listPrograms has a caption plus five blank sub-items. This names
        /// sub-items 1 to 5 so they can be found by key; the handlers below reach them by index 1
        /// to 5.
        /// </summary>
        private void initListPrograms()
        {
            foreach (ListViewItem item in this.listPrograms.Items)
            {
                item.SubItems[1].Name = "Exec";
                item.SubItems[2].Name = "Args";
                item.SubItems[3].Name = "Timer";
                item.SubItems[4].Name = "SecondProcessFile";
                item.SubItems[5].Name = "SecondProcessName";
            }
        }
        /// <summary>
        /// Blanks only the executable and arguments of each row. Timer and second-process sub-items
        /// keep their text until the load overwrites them.
        /// </summary>
        private void clearListPrograms()
        {
            foreach (ListViewItem item in this.listPrograms.Items)
            {
                item.SubItems[1].Text = "";
                item.SubItems[2].Text = "";
            }
        }
        /// <summary>
        /// Rows without an executable in sub-item 1 turn red, so unconfigured media types stand
        /// out; every edit of that sub-item is followed by this call.
        /// </summary>
        private void colorListPrograms()
        {
            foreach (ListViewItem item in this.listPrograms.Items)
            {
                item.ForeColor = (item.SubItems[1].Text != "")?SystemColors.WindowText:Color.Red;
            }

        }
        /// <summary>
        /// Reloads every control from the store for one profile; an empty _profile means the
        /// default profile. _checkUpdate may start the updater and _updateLanguage refills the
        /// language list; only the Load call passes true for both.
        /// </summary>
        private void initProgram(string _configPath, string _profile, bool _checkUpdate = false, bool _updateLanguage = false)
        {

            AFDisplayClass.AFDisplay m_oDisplay = new AFDisplay();
            AFLanguageClass m_oAFLanguage = new AFLanguageClass();
            AFXMLFullAccessClass m_oAFXMLFA = new AFXMLFullAccessClass(_configPath);

            // Must be set before any getter below, since they read from the selected profile.
            m_oAFXMLFA.SelectedProfile = _profile;
            this.LblDebugFolderNoTrans.Text = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";

            DriveInfo[] m_DriveList = DriveInfo.GetDrives();

            this.cmbVirtualDriveSelectedNoTrans.Items.Clear();

            foreach (DriveInfo d in m_DriveList)
            {
                // Only optical drives are offered as the virtual drive letter. Items are
                // DirectoryInfo roots, so a saved letter is matched by their text.
                if (d.DriveType == DriveType.CDRom) this.cmbVirtualDriveSelectedNoTrans.Items.Add(d.RootDirectory);
            }

            this.ListAutoRefresh.Items.Clear();
            // Clearing before LoadCompleteConfiguration means a program the new profile does not
            // set shows empty rather than left over from the previous profile.
            this.clearListPrograms();
            m_oAFXMLFA.LoadCompleteConfiguration(this.ListAutoRefresh, this.listPrograms);
            this.colorListPrograms();
            this.CheckDebugMode.Checked = m_oAFXMLFA.GetDebugMode();
            // Called directly because assigning Checked an unchanged value raises no
            // CheckedChanged event, and the debug panel would then keep its old visibility.
            this.CheckDebugMode_CheckedChanged(new object(), new EventArgs());
            this.ComboVisualResolutionMode.SelectedIndex = m_oAFXMLFA.GetOnlyCurrentFrequency();
            this.CheckReturnFrequency.Checked = m_oAFXMLFA.GetReturnFrequency();
            this.checkAdvanceMethod.Checked = m_oAFXMLFA.GetAdvanceMethod();
            this.checkPopupWindows.Checked = m_oAFXMLFA.GetPopupWindows();
            this.chkSendIndexBDMV.Checked = m_oAFXMLFA.GetSendIndexBDMV();
            this.checkAdvanceMethod.Enabled = m_oDisplay.isWin7OS();
            // Detached while Checked is loaded so that reading the setting does not add or delete
            // the registry Run entry; it is attached again after the optional update launch.
            this.CheckAutoUpdate.CheckedChanged -= CheckAutoUpdate_CheckedChanged;
            this.CheckAutoUpdate.Checked = m_oAFXMLFA.GetAutoUpdate();
            // The updater is started only at first load and only when the option is on. A missing
            // or failing executable is ignored by the empty catch.
            if (_checkUpdate && this.CheckAutoUpdate.Checked)
            {
                try
                {
                    string m_Path = Application.StartupPath;
                    Process m_oProcess = new Process();
                    m_Path = Path.Combine(m_Path, "AutoFrequency.AutoUpdate.exe");
                    m_oProcess.StartInfo.FileName = m_Path;
                    m_oProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                    m_oProcess.Start();
                }
                catch
                { }
            }
            this.CheckAutoUpdate.CheckedChanged += CheckAutoUpdate_CheckedChanged;

            XmlNode m_oVirtualDriveNode = m_oAFXMLFA.GetVirtualDrive();

            // Without a stored virtual drive, the first drive index is selected so
            // UpdateMountAndUnmountText has an index to build from.
            if (m_oVirtualDriveNode != null)
            {
                this.LabelVirtualDriveSelected.Text = m_oVirtualDriveNode.InnerText;
                this.MountVirtualDriveNoTrans.Text = m_oVirtualDriveNode.Attributes["Mount"].InnerText;
                this.UnmountVirtualDriveNoTrans.Text = m_oVirtualDriveNode.Attributes["Unmount"].InnerText;
                // FindStringExact returns -1 when the stored letter is no longer an optical drive,
                // which leaves the combo with no selection.
                this.cmbVirtualDriveSelectedNoTrans.SelectedIndex = this.cmbVirtualDriveSelectedNoTrans.FindStringExact(m_oVirtualDriveNode.Attributes["DriveLetter"].InnerText);
                this.LabelVirtualDriveAppNameNoTrans.Text = m_oVirtualDriveNode.Attributes["AppName"].InnerText;
                this.CmbDriveIndexNoTrans.SelectedIndex = this.CmbDriveIndexNoTrans.FindStringExact(m_oVirtualDriveNode.Attributes["DriveIndex"].InnerText);
            }
            else
            {
                this.CmbDriveIndexNoTrans.SelectedIndex = 0;
            }
            if(_updateLanguage)
            { 
                this.CmbLangueNoTrans.Items.Clear();
                this.CmbLangueNoTrans.Items.AddRange(m_oAFLanguage.LanguagesList());
                string m_Language = m_oAFXMLFA.GetLanguage();
                // An empty stored language falls back to the first name of the language enum.
                // Selecting it below raises CmbLangueNoTrans_SelectedIndexChanged, which
                // translates the form.
                m_oAFLanguage.chooseLanguage = (m_Language != "") ? m_Language : Enum.GetName(typeof(AFLanguageClass.language), 0);
                this.CmbLangueNoTrans.SelectedIndex = this.CmbLangueNoTrans.FindStringExact(m_oAFLanguage.chooseLanguage);
            }
            this.ComboBoxDisplayChoiceNoTrans.Items.Clear();
            this.ComboBoxDisplayChoice2NoTrans.Items.Clear();
            // Both display combos get the same device list, so a SelectedIndex stored as a display
            // id means the same device in each.
            this.ComboBoxDisplayChoiceNoTrans.Items.AddRange(m_oDisplay.EnumDevices());
            this.ComboBoxDisplayChoice2NoTrans.Items.AddRange(m_oDisplay.EnumDevices());

            // With no profile given, the combo is rebuilt from the store and its first item
            // selected. That can raise cmbProfileNoTrans_SelectedIndexChanged, which detaches
            // itself before calling back here, so the nesting stops after one level.
            if (_profile == "")
            {
                this.cmbProfileNoTrans.Items.Clear();
                this.cmbProfileNoTrans.Items.AddRange(m_oAFXMLFA.getProfiles());
                this.cmbProfileNoTrans.SelectedIndex = 0;
            }
            else
            {
                // With a named profile, only the selection moves; the combo items are kept, since
                // callers have already added or renamed the entry.
                this.cmbProfileNoTrans.SelectedIndex = this.cmbProfileNoTrans.FindStringExact(_profile);
            }
            // Builds the context-menu profile list: every profile except the default, then the
            // text of messagesList.Items[7]. Because profile names hold no spaces, that appended
            // entry is what the space test in BtConextProfile_Click picks out.
            this.CheckListProfilesNoTrans.Items.Clear();
            this.CheckListProfilesNoTrans.Items.AddRange(m_oAFXMLFA.getProfiles());
            this.CheckListProfilesNoTrans.Items.RemoveAt(this.CheckListProfilesNoTrans.FindStringExact(AutoFrequencySettings.defaultProfile));
            this.CheckListProfilesNoTrans.Items.Add(messagesList.Items[7]);

        }
        private void initAbout()
        {
            Assembly assem = Assembly.GetExecutingAssembly();
            // Application version
            this.AboutAppNameNoTrans.Text += string.Format(" {0}", Application.ProductVersion);
            // Application copyright
            var attributes = assem.GetCustomAttributes(false);
            foreach (var item in attributes)
            {
                if (item.GetType() == typeof(AssemblyCopyrightAttribute))
                {
                    AssemblyCopyrightAttribute m_oCopyright = (AssemblyCopyrightAttribute)item;
                    this.AboutAppCopyrightNoTrans.Text = m_oCopyright.Copyright;
                }
            }
        }
        /// <summary>
        /// A valid display choice refreshes the mode list and shows the monitor name for that
        /// index. No selection empties the display list.
        /// </summary>
        private void ComboBoxDisplayChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ComboBoxDisplayChoiceNoTrans.SelectedIndex > -1)
            {
                AFDisplayClass.AFDisplay m_oDisplay = new AFDisplayClass.AFDisplay();
                this.getResolutionList();
                this.LblMonitorNoTrans.Text = m_oDisplay.GetMonitorName(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex);
            }
            else
                this.ComboBoxDisplayChoiceNoTrans.Items.Clear();


        }
        /// <summary>
        /// Refills the mode combo for the chosen display according to ComboVisualResolutionMode.
        /// Index 0 lists every mode, starting from a blank DEVMODE with the flag false. Index 1
        /// passes the current DEVMODE with the flag true, matching its label of frequency only.
        /// Index 2 passes the current DEVMODE with the flag false, matching its label of current
        /// resolution only. With no mode selected, the list stays empty.
        /// </summary>
        private void getResolutionList()
        {
            AFDisplayClass.AFDisplay m_oDisplay = new AFDisplayClass.AFDisplay();

            this.ComboBoxResolutionChoiceNoTrans.Items.Clear();
            switch (this.ComboVisualResolutionMode.SelectedIndex)
            {
                case 0:
                    AFDisplayClass.AFDisplay.DEVMODE m_oDEVMODE0 = new AFDisplayClass.AFDisplay.DEVMODE();
                    this.ComboBoxResolutionChoiceNoTrans.Items.AddRange(m_oDisplay.EnumModes(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex, m_oDEVMODE0, false));
                    break;
                case 1:
                    AFDisplayClass.AFDisplay.DEVMODE m_oDEVMODE1 = m_oDisplay.getCurrentDEVMODE(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex);
                    this.ComboBoxResolutionChoiceNoTrans.Items.AddRange(m_oDisplay.EnumModes(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex, m_oDEVMODE1, true));
                    break;
                case 2:
                    AFDisplayClass.AFDisplay.DEVMODE m_oDEVMODE2 = m_oDisplay.getCurrentDEVMODE(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex);
                    this.ComboBoxResolutionChoiceNoTrans.Items.AddRange(m_oDisplay.EnumModes(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex, m_oDEVMODE2, false));
                    break;
            }

        }
        /// <summary>
        /// Adds one frame-rate rule to ListAutoRefresh. Each row holds four visible columns and
        /// five hidden ones: from, to, display text, mode text, then frequency, height, width, bits
        /// per pixel and display index. Invalid input is dropped without a message.
        /// </summary>
        private void BtAdd_Click(object sender, EventArgs e)
        {
            ListViewItem m_oItem;

            bool m_isValid = true;

            // Both rates must be digits and dots, and from must not exceed to. For example, from
            // 23.976 to 24.000 passes, while from 25 to 24 fails.
            m_isValid = m_isValid && this.IsNumericValid(this.ComboBoxFrameRateFromNoTrans.Text);
            m_isValid = m_isValid && this.IsNumericValid(this.ComboBoxFrameRateToNoTrans.Text);
            // The rates are compared as numbers, so "24" is above "23.976" whatever their decimals.
            m_isValid = m_isValid && 
                            (Convert.ToDecimal(this.ComboBoxFrameRateFromNoTrans.Text, System.Globalization.CultureInfo.InvariantCulture) 
                             <= Convert.ToDecimal(this.ComboBoxFrameRateToNoTrans.Text, System.Globalization.CultureInfo.InvariantCulture));

            // All four combos must be filled, and no existing row may already begin with the same
            // "from" text, so each starting rate appears once.
            if (    this.ComboBoxDisplayChoiceNoTrans.Text != "" &&
                    this.ComboBoxResolutionChoiceNoTrans.Text != "" &&
                    this.ComboBoxFrameRateToNoTrans.Text != "" &&
                    this.ComboBoxFrameRateFromNoTrans.Text != "" &&
                    (this.ListAutoRefresh.Items.Count == 0 || this.ListAutoRefresh.FindItemWithText(this.ComboBoxFrameRateFromNoTrans.Text, false, 0, false) == null)
               )
            {
                if (m_isValid)
                {
                    // In frequency-only mode the chosen text is the frequency itself, so the
                    // display text is shown with " Hz" appended. Height, width and bit depth are
                    // stored as 0.
                    if (this.ComboVisualResolutionMode.SelectedIndex == 1)
                    {
                        m_oItem = this.ListAutoRefresh.Items.Add(this.ComboBoxFrameRateFromNoTrans.Text);
                        m_oItem.SubItems.Add(this.ComboBoxFrameRateToNoTrans.Text);
                        m_oItem.SubItems.Add(this.ComboBoxDisplayChoiceNoTrans.Text);
                        m_oItem.SubItems.Add(this.ComboBoxResolutionChoiceNoTrans.Text + " Hz");
                        m_oItem.SubItems.Add(this.ComboBoxResolutionChoiceNoTrans.Text);
                        m_oItem.SubItems.Add("0"); // Height
                        m_oItem.SubItems.Add("0"); // Width
                        m_oItem.SubItems.Add("0"); // Bit per pixel
                        m_oItem.SubItems.Add(Convert.ToString(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex));

                    }
                    // In the other two modes, the frequency is the leading number of the chosen
                    // entry, up to its first dot. An entry starting "59." gives 59, which is used
                    // to fetch the full DEVMODE for the hidden columns.
                    if (this.ComboVisualResolutionMode.SelectedIndex == 0 || this.ComboVisualResolutionMode.SelectedIndex == 2)
                    {
                        //Get Frequency
                        int m_Frequency = Convert.ToInt16(this.ComboBoxResolutionChoiceNoTrans.Text.Substring(0, this.ComboBoxResolutionChoiceNoTrans.Text.IndexOf(".")));
                        AFDisplayClass.AFDisplay m_oDisplay = new AFDisplayClass.AFDisplay();
                        AFDisplayClass.AFDisplay.DEVMODE m_oDEVMODE = m_oDisplay.GetDevmode(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex, m_Frequency);

                        // create new List Entry
                        m_oItem = this.ListAutoRefresh.Items.Add(this.ComboBoxFrameRateFromNoTrans.Text);
                        m_oItem.SubItems.Add(this.ComboBoxFrameRateToNoTrans.Text);
                        m_oItem.SubItems.Add(this.ComboBoxDisplayChoiceNoTrans.Text);
                        m_oItem.SubItems.Add(m_oDisplay.DevmodeToString(m_oDEVMODE,m_Frequency));
                        m_oItem.SubItems.Add(Convert.ToString(m_oDEVMODE.dmDisplayFrequency));
                        m_oItem.SubItems.Add(Convert.ToString(m_oDEVMODE.dmPelsHeight));
                        m_oItem.SubItems.Add(Convert.ToString(m_oDEVMODE.dmPelsWidth));
                        m_oItem.SubItems.Add(Convert.ToString(m_oDEVMODE.dmBitsPerPel));
                        m_oItem.SubItems.Add(Convert.ToString(this.ComboBoxDisplayChoiceNoTrans.SelectedIndex));
                    }

                }
            }
        }

        /// <summary>
        /// True for a non-empty string of digits and dots only. For example, "23.976" passes, while
        /// "2,5" and "" fail. The KeyDown filters do not stop a value picked from the list or
        /// pasted, so this is checked again here.
        /// </summary>
        private bool IsNumericValid(string strTextEntry)
        {
            Regex rgxNoNum = new Regex("[^0-9.]");
            return !rgxNoNum.IsMatch(strTextEntry) && strTextEntry != "";
        }

        /// <summary>
        /// Packs the auto-load panel into the structure saved with the profile list. When the box
        /// is checked, the values are width, height and the display index; otherwise the type is
        /// None, with empty values and display id -1. _NewName takes the name from the create box
        /// instead of the current profile.
        /// </summary>
        private AFXMLFullAccess.AFXMLFullAccessClass.AutoLoadParameters createAutoLoadParameters(bool _NewName = false)
        {
            AFXMLFullAccess.AFXMLFullAccessClass.AutoLoadParameters m_oAutoLoadParameter = new AFXMLFullAccess.AFXMLFullAccessClass.AutoLoadParameters();

            if (this.checkAutoLoadResolution.Checked)
            {
                m_oAutoLoadParameter.autoLoadType               = AFXMLFullAccess.AFXMLFullAccessClass.AutoLoadType.DisplayResolution;
                m_oAutoLoadParameter.autoLoadPrimaryValue       = this.TxtAutoLoadWidthScreenNoTrans.Text;
                m_oAutoLoadParameter.autoLoadSecondaryValue     = this.TxtAutoLoadHeightScreenNoTrans.Text;
                m_oAutoLoadParameter.displayId                  = this.ComboBoxDisplayChoice2NoTrans.SelectedIndex;
            }
            else
            {
                m_oAutoLoadParameter.autoLoadType = AFXMLFullAccess.AFXMLFullAccessClass.AutoLoadType.None;
                m_oAutoLoadParameter.autoLoadPrimaryValue = "";
                m_oAutoLoadParameter.autoLoadSecondaryValue       = "";
                m_oAutoLoadParameter.displayId                    = -1;
            }

            m_oAutoLoadParameter.profileName = _NewName ? this.TxtCreateProfileNoTrans.Text : this.cmbProfileNoTrans.Text;

            return m_oAutoLoadParameter;
        }
        /// <summary>
        /// Writes the current profile's settings, the rows of both list views, the virtual-drive
        /// fields and every option flag, passing the flags as "True"/"False" strings. It then saves
        /// the profile list without the default entry, together with the current profile's
        /// auto-load rule.
        /// </summary>
        private void BtSave_Click(object sender, EventArgs e)
        {
            string m_confpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
            AFXMLFullAccess.AFXMLFullAccessClass m_oAFXMLFA = new AFXMLFullAccess.AFXMLFullAccessClass(m_confpath);
            m_oAFXMLFA.SelectedProfile = this.cmbProfileNoTrans.Text;
            // The order of these six values is the order SaveConfig receives: path, mount,
            // unmount, drive letter, application name, drive index.
            string[] m_oVirtualParams = { LabelVirtualDriveSelected.Text, MountVirtualDriveNoTrans.Text, UnmountVirtualDriveNoTrans.Text, cmbVirtualDriveSelectedNoTrans.Text, LabelVirtualDriveAppNameNoTrans.Text, CmbDriveIndexNoTrans.Text };
            m_oAFXMLFA.SaveConfig(this.ListAutoRefresh.Items,
                                  this.listPrograms.Items,
                                  this.CmbLangueNoTrans.Text, 
                                  this.ComboVisualResolutionMode.SelectedIndex.ToString(), 
                                  m_oVirtualParams,
                                  this.CheckAutoUpdate.Checked.ToString(), 
                                  this.CheckReturnFrequency.Checked.ToString(),
                                  this.checkAdvanceMethod.Checked.ToString(),
                                  this.CheckDebugMode.Checked.ToString(), 
                                  this.checkPopupWindows.Checked.ToString(),
                                  this.chkSendIndexBDMV.Checked.ToString());

            string[] m_Profiles = new string[0];
            int m_Count = 0;

            // The default entry is skipped because it is not a named profile. The array grows by
            // one for each remaining name, so it ends exactly as long as the count.
            foreach (string m_Item in this.cmbProfileNoTrans.Items)
            {
                if (m_Item != AutoFrequencySettings.defaultProfile)
                {
                    Array.Resize<string>(ref m_Profiles, m_Count + 1);
                    m_Profiles[m_Count] = m_Item; m_Count++;
                }
            }

            m_oAFXMLFA.saveProfiles(m_Profiles, this.createAutoLoadParameters());


        }
        /// <summary>
        /// Clearing FileName first makes a cancelled dialog return "" rather than the previous
        /// pick. The filter uses "label|pattern" pairs.
        /// </summary>
        private string GetOpenFileDialog(string _filter)
        {
            this.OpenFileDialogExec.FileName = "";
            this.OpenFileDialogExec.Filter = _filter;
            this.OpenFileDialogExec.ShowDialog();
            if (this.OpenFileDialogExec.FileName != "")
                return this.OpenFileDialogExec.FileName;
            else
                return "";
        }

        /// <summary>
        /// Chooses the player for the selected media row. A new pick also resets the arguments to a
        /// quoted {0} placeholder, and that text change is copied into the row through
        /// TextBoxVideoArgumentsNoTrans_TextChanged.
        /// </summary>
        private void BtSelectVideoExec_Click(object sender, EventArgs e)
        {
            string m_sPath = GetOpenFileDialog("Fichier application|*.exe");
            // A cancelled dialog leaves the label, and so the selected row's executable, as they were.
            if (m_sPath != "")
            {
                this.LabelVideoSelected.Text = m_sPath;
                this.TextBoxVideoArgumentsNoTrans.Text = "\"{0}\"";
            }

            // update listview game list
            if (this.listPrograms.SelectedItems.Count == 1)
            {
                this.listPrograms.SelectedItems[0].SubItems[1].Text = this.LabelVideoSelected.Text;
            }
            this.colorListPrograms();
        }
        /// <summary>
        /// Chooses a second program to wait for, and finds the process name it runs under by
        /// starting it once and killing it. A cancelled dialog sets the path label to "", which is
        /// then written into the selected row.
        /// </summary>
        private void BtSelectSecondProcessNoTrans_Click(object sender, EventArgs e)
        {
            this.LblSecondProcessNoTrans.Text = GetOpenFileDialog("Fichier application|*.exe");
            if (this.LblSecondProcessNoTrans.Text != "")
            {
                // Run manually process to get name of process.
                Process m_oProcess = new Process();
                m_oProcess.StartInfo.FileName = this.LblSecondProcessNoTrans.Text;
                m_oProcess.Start();
                // A program that ends at once, such as a launcher, leaves no process to read or kill;
                // its name is then its file name, as Windows names a process. One that ends just as
                // it is killed makes Kill fail, and keeps the name already read.
                this.lblSecondProcessNameNoTrans.Text = Path.GetFileNameWithoutExtension(this.LblSecondProcessNoTrans.Text);
                try
                {
                    // Under Mono the new process is for a moment still a copy of this one, named after
                    // this one's executable; its name is read once it runs the chosen program.
                    while (Process.GetProcessById(m_oProcess.Id).ProcessName == Process.GetCurrentProcess().MainModule.FileName)
                        System.Threading.Thread.Sleep(10);
                    // Taken from the running process, so a program that runs under a name other
                    // than its file name is still matched.
                    this.lblSecondProcessNameNoTrans.Text = m_oProcess.ProcessName;
                    m_oProcess.Kill();
                }
                catch (InvalidOperationException)
                { }
                catch (ArgumentException)
                { }
                catch (System.ComponentModel.Win32Exception)
                { }
                
            }

            // update listview game list
            if (this.listPrograms.SelectedItems.Count == 1)
            {
                // Sub-item 4 holds the executable path and sub-item 5 the process name.
                this.listPrograms.SelectedItems[0].SubItems[4].Text = this.LblSecondProcessNoTrans.Text;
                this.listPrograms.SelectedItems[0].SubItems[5].Text = this.lblSecondProcessNameNoTrans.Text;
            }
            this.colorListPrograms();
        }

        /// <summary>
        /// Rebuilds the mount and unmount argument texts for the known virtual-drive products,
        /// inserting the chosen drive index. With index 1, the first product gives "-mount 1,
        /// "{0}"" and "-unmount 1". An unknown or empty product name leaves both fields unchanged.
        /// </summary>
        private void UpdateMountAndUnmountText(string _productName)
        {
            switch (_productName)
            {
                case "DAEMON Tools Lite":
                    this.MountVirtualDriveNoTrans.Text = "-mount " +  this.CmbDriveIndexNoTrans.Text + ", \"{0}\"";
                    this.UnmountVirtualDriveNoTrans.Text = "-unmount " + this.CmbDriveIndexNoTrans.Text;
                    break;
                case "Virtual CloneDrive":
                    this.MountVirtualDriveNoTrans.Text = "/d=" + this.CmbDriveIndexNoTrans.Text + " \"{0}\"";
                    this.UnmountVirtualDriveNoTrans.Text = "/d=" + this.CmbDriveIndexNoTrans.Text+" /u";
                    break;
                case "DVDFab Virtual Drive": 
                    this.MountVirtualDriveNoTrans.Text = "/m:" + this.CmbDriveIndexNoTrans.Text + " \"{0}\"";
                    this.UnmountVirtualDriveNoTrans.Text = "/u:" + this.CmbDriveIndexNoTrans.Text;
                    break;
                default: break;

            }

        }
        /// <summary>
        /// Accepts a virtual-drive executable only if its version resource reports one of the
        /// product names listed below. The path is stored only when the product is accepted; a
        /// rejected non-empty choice shows messagesList entries 0 and 1 as text and caption.
        /// </summary>
        private void BtSelectExecVirtualDriveNoTrans_Click(object sender, EventArgs e)
        {
            // Select Virtual drive type
            FileVersionInfo m_oFileVersion;
            string m_sPath;
            bool m_isValid = false;
            m_sPath = this.GetOpenFileDialog("DAEMON Tools Lite|DTLite.exe|DVDFab Virtual Drive|vdrive.exe|Virtual CloneDrive|vcdmount.exe");
            // A cancelled dialog yields no version info, so nothing changes and no message
            // appears.
            m_oFileVersion = (m_sPath != "") ? FileVersionInfo.GetVersionInfo(m_sPath) : null;
            if (m_oFileVersion != null)
            {
                switch (m_oFileVersion.ProductName)
                {
                    case "DAEMON Tools Lite":
                        this.LabelVirtualDriveAppNameNoTrans.Text = m_oFileVersion.ProductName;
                        this.UpdateMountAndUnmountText(this.LabelVirtualDriveAppNameNoTrans.Text);
                        m_isValid = true;
                        break;
                    // This product reports a different name in its version resource. It is stored
                    // under the label that UpdateMountAndUnmountText expects.
                    case "Elaborate Bytes VCDMount":
                        this.LabelVirtualDriveAppNameNoTrans.Text = "Virtual CloneDrive";
                        this.UpdateMountAndUnmountText(this.LabelVirtualDriveAppNameNoTrans.Text);
                        m_isValid = true;
                        break;
                    case "DVDFab Virtual Drive":
                        this.LabelVirtualDriveAppNameNoTrans.Text = m_oFileVersion.ProductName;
                        this.UpdateMountAndUnmountText(this.LabelVirtualDriveAppNameNoTrans.Text);
                        m_isValid = true;
                        break;
                    default: break;
                }
            }
            if (m_isValid)
                this.LabelVirtualDriveSelected.Text = m_sPath;
            else
                if (m_sPath != "")
                    MessageBox.Show(Convert.ToString(this.messagesList.Items[0]), Convert.ToString(this.messagesList.Items[1]), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ListAutoRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete works on the whole selection, so the button needs at least one selected row.
            this.BtSupprimer.Enabled = (this.ListAutoRefresh.SelectedItems.Count >= 1);
        }

        private void BtSupprimer_Click(object sender, EventArgs e)
        {
            // Removes the first selected row until none remain. Removing a row shrinks
            // SelectedItems, so taking index 0 each time avoids skipping rows.
            while (this.ListAutoRefresh.SelectedItems.Count > 0)
            {
                this.ListAutoRefresh.Items.Remove(this.ListAutoRefresh.SelectedItems[0]);
            }
        }


        /// <summary>
        /// Writes this form's texts as a language XML file on the desktop.
        /// </summary>
        private void BtCreateXMLNoTrans_Click(object sender, EventArgs e)
        {
            AFLanguageClass m_oAFLanguage = new AFLanguageClass();
            m_oAFLanguage.writeXML(this, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        /// <summary>
        /// Translates the first open form into the chosen language.
        /// </summary>
        private void CmbLangueNoTrans_SelectedIndexChanged(object sender, EventArgs e)
        {
            AFLanguageClass m_oAFLanguage = new AFLanguageClass();
            if (this.CmbLangueNoTrans.Text != "")
            {
                m_oAFLanguage.chooseLanguage = this.CmbLangueNoTrans.Text;
                Form m_oForm = Application.OpenForms[0];
                m_oAFLanguage.TranslateForm(ref m_oForm);
                // Restore time value !
                TimerValueNoTrans_ValueChanged(sender,e);
            }
        }

        /// <summary>
        /// A new drive index changes the numbers inside the mount and unmount arguments.
        /// </summary>
        private void CmbDriveIndexNoTrans_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateMountAndUnmountText(this.LabelVirtualDriveAppNameNoTrans.Text);
        }

        /// <summary>
        /// Clears the virtual-drive choice; saving afterwards writes empty values for it.
        /// </summary>
        private void BtDeleteVirtualDrive_Click(object sender, EventArgs e)
        {
            this.LabelVirtualDriveSelected.Text = "";
            this.LabelVirtualDriveAppNameNoTrans.Text = "";
            this.MountVirtualDriveNoTrans.Text = "";
            this.UnmountVirtualDriveNoTrans.Text = "";
            this.cmbVirtualDriveSelectedNoTrans.SelectedIndex=-1;
        }

        private void AboutUseMediaInfo_Resize(object sender, EventArgs e)
        {
            // Keeps the link just to the right of its label when the label's text, and so its
            // width, changes.
            this.AboutLinkMediaInfoNoTrans.Left = this.AboutUseMediaInfo.Left + this.AboutUseMediaInfo.Width;
        }

        private void groupVirtualDrive_Enter(object sender, EventArgs e)
        {

        }

        private void AboutLinkMediaInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both About links share this handler and open the link's own text through the shell.
            Process.Start((sender as LinkLabel).Text);
        }

        private void AboutDesignedBy_Resize(object sender, EventArgs e)
        {
            // Keeps the icons link just to the right of its label when the label's text, and so
            // its width, changes.
            this.AboutLinkIconsNoTrans.Left = this.AboutDesignedBy.Left + this.AboutDesignedBy.Width;
        }

        /// <summary>
        /// Adds or removes the updater in the machine-wide Run key to match the checkbox. Writing
        /// under LocalMachine usually needs elevation.
        /// </summary>
        private void CheckAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            // OpenSubKey returns null when the key is missing, and the key is taken as null when the
            // user may not write to it. Both branches below then do nothing.
            Microsoft.Win32.RegistryKey m_oRegKEY;
            try
            {
                m_oRegKEY = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            }
            catch (System.Security.SecurityException)
            {
                m_oRegKEY = null;
            }
            if (this.CheckAutoUpdate.Checked && m_oRegKEY != null)
            {
                // The value is the quoted path of the updater next to this program.
                m_oRegKEY.SetValue("AutoFrequencyAutoUpdate", "\"" + Application.StartupPath + "\\AutoFrequency.AutoUpdate.exe \"");
            }
            if (!this.CheckAutoUpdate.Checked && m_oRegKEY != null)
            {
                // Only an existing value is deleted, since DeleteValue with a single argument
                // throws when the value is missing.
                if (m_oRegKEY.GetValue("AutoFrequencyAutoUpdate") != null)
                    m_oRegKEY.DeleteValue("AutoFrequencyAutoUpdate");
            }
            if (m_oRegKEY != null)
                m_oRegKEY.Close();
        }

        // Profile management
        private void BtCreateProfile_Click(object sender, EventArgs e)
        {
            // Creates a profile from the text box. Characters other than letters and digits are
            // removed, so "My Profile!" becomes "MyProfile".
            string m_confpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
            AFXMLFullAccess.AFXMLFullAccessClass m_oAFXMLFA = new AFXMLFullAccess.AFXMLFullAccessClass(m_confpath);
            string[] m_Profiles = new string[0];
            int m_Count = 0;
            string m_Xmlfile = "";
            string m_oNewFileName;

            m_oNewFileName = this.TxtCreateProfileNoTrans.Text;
            StringBuilder m_oAlphaOnly = new StringBuilder();
            for (int i = 0; i < m_oNewFileName.Length; i++)
            {
                if (Char.IsLetterOrDigit(m_oNewFileName[i]))
                    m_oAlphaOnly.Append(m_oNewFileName[i]);
            }

            m_oNewFileName = m_oAlphaOnly.ToString();

            // A name is kept only if it is non-empty, not already listed and not "Profile". Files
            // whose names contain "Profile" after the profile's prefix, such as the shared
            // AutoFrequency.Profiles.Config.xml, are skipped when copying, renaming and deleting.
            if ((m_oNewFileName != "") && (this.cmbProfileNoTrans.FindStringExact(m_oNewFileName) == -1) && (m_oNewFileName != "Profile"))
            {
                // The new name is added before the list is gathered, so the saved profile list
                // includes it.
                this.cmbProfileNoTrans.Items.Add(m_oNewFileName);
                foreach (string m_Item in this.cmbProfileNoTrans.Items)
                {
                    if (m_Item != AutoFrequencySettings.defaultProfile)
                    {
                        Array.Resize<string>(ref m_Profiles, m_Count + 1);
                        m_Profiles[m_Count] = m_Item; m_Count++;
                    }
                }
                m_oAFXMLFA.saveProfiles(m_Profiles, this.createAutoLoadParameters(true));

                if (this.CheckCopyFromProfile.Checked)
                {
                    DirectoryInfo m_Directory = new DirectoryInfo(m_confpath);
                    // The prefix is "Name." for a named profile and empty for the default. For
                    // example, copying from "Home" reads "Home.AutoFrequency.*.Config.xml".
                    m_Xmlfile = (this.cmbProfileNoTrans.Text != AutoFrequencySettings.defaultProfile) ? this.cmbProfileNoTrans.Text + "." : "";

                    // The pattern starts with the prefix, so copying from the default matches only
                    // unprefixed files. Copying from "Home" to "Work" turns
                    // "Home.AutoFrequency.X.Config.xml" into "Work.AutoFrequency.X.Config.xml".
                    foreach (FileInfo m_File in m_Directory.GetFiles(m_Xmlfile + "AutoFrequency.*.Config.xml"))
                    {
                        if (!m_File.Name.Substring(m_Xmlfile.Length).Contains("Profile"))
                        {
                            string m_Filename = (m_Xmlfile != "") ? m_oNewFileName + "." + m_File.Name.Replace(m_Xmlfile, "") : m_oNewFileName + "." + m_File.Name;
                            File.Copy(m_File.FullName, m_File.DirectoryName + "\\" + m_Filename);
                        }
                    }
                }
                // Selecting the new entry raises the profile-change handler. The explicit reload
                // after it loads the new profile with its combo entry kept.
                this.cmbProfileNoTrans.SelectedIndex = this.cmbProfileNoTrans.FindStringExact(m_oNewFileName);
                this.initProgram(m_confpath, m_oNewFileName, false, false);
            }
            // The input boxes are cleared whether or not a profile was created.
            this.TxtCreateProfileNoTrans.Text = "";
            this.CheckCopyFromProfile.Checked = false;
        }

        /// <summary>
        /// Reloads the form for the chosen profile. The handler detaches itself so that initProgram
        /// setting SelectedIndex does not call it again.
        /// </summary>
        private void cmbProfileNoTrans_SelectedIndexChanged(object sender, EventArgs e)
        {
            string m_confpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
            this.cmbProfileNoTrans.SelectedIndexChanged -= this.cmbProfileNoTrans_SelectedIndexChanged;
            // Update all interface with new Profile !
            this.listPrograms.SelectedIndices.Clear();
            this.initProgram(m_confpath, (this.cmbProfileNoTrans.Text == AutoFrequencySettings.defaultProfile) ? "" : this.cmbProfileNoTrans.Text, false, false);
            // The default profile cannot be deleted or renamed, and it has no auto-load rule, so
            // its panel is hidden.
            this.BtDeleteProfile.Enabled = (this.cmbProfileNoTrans.Text != AutoFrequencySettings.defaultProfile);
            this.BtRenameProfile.Enabled = (this.cmbProfileNoTrans.Text != AutoFrequencySettings.defaultProfile);
            this.pnlAutoLoadNoTrans.Visible = (this.cmbProfileNoTrans.Text != AutoFrequencySettings.defaultProfile);

            AFXMLFullAccess.AFXMLFullAccessClass m_oAFXMLFA = new AFXMLFullAccess.AFXMLFullAccessClass(m_confpath);
            AFXMLFullAccess.AFXMLFullAccessClass.AutoLoadParameters m_oAutoLoadParams = m_oAFXMLFA.getProfileAutoLoadInfo(this.cmbProfileNoTrans.Text);

            // Fields are reset first, so a profile without a rule does not show the previous
            // profile's values.
            this.checkAutoLoadResolution.Checked = false;
            this.TxtAutoLoadHeightScreenNoTrans.Text = "";
            this.TxtAutoLoadWidthScreenNoTrans.Text = "";
            this.ComboBoxDisplayChoice2NoTrans.SelectedIndex = -1;

            switch (m_oAutoLoadParams.autoLoadType)
            {
                case AFXMLFullAccess.AFXMLFullAccessClass.AutoLoadType.DisplayResolution:
                    this.checkAutoLoadResolution.Checked = true;
                    this.ComboBoxDisplayChoice2NoTrans.SelectedIndex = m_oAutoLoadParams.displayId;
                    this.TxtAutoLoadHeightScreenNoTrans.Text = m_oAutoLoadParams.autoLoadSecondaryValue;
                    this.TxtAutoLoadWidthScreenNoTrans.Text = m_oAutoLoadParams.autoLoadPrimaryValue;
                    break;
            }

            this.cmbProfileNoTrans.SelectedIndexChanged += this.cmbProfileNoTrans_SelectedIndexChanged;
        }

        /// <summary>
        /// Associates each checked extension with AutoFrequency.exe, with an icon from the resource
        /// DLL. Disc images (.iso, .img) use icon id -102 and the other extensions -103.
        /// </summary>
        private void BtAssociate_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            // createProgramsKeys is called before every add or associate call in this file.
            m_oAFRegistry.createProgramsKeys();
            foreach (string m_ItemCheck in this.CheckListAssociationNoTrans.CheckedItems)
            {
                m_oAFRegistry.AssociateExt(m_ItemCheck, Application.StartupPath + "\\AutoFrequency.Ressources.dll", (m_ItemCheck == ".iso" || m_ItemCheck == ".img") ? "-102" : "-103");
            }
        }

        /// <summary>
        /// Registers the program for DVD autoplay.
        /// </summary>
        private void btAutoPlayDVD_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            m_oAFRegistry.createProgramsKeys();
            m_oAFRegistry.addAutoPlayDVD();
        }

        /// <summary>
        /// Adds the DVD/Bluray context menu entry.
        /// </summary>
        private void BtInstallContextDVDBD_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            m_oAFRegistry.createProgramsKeys();
            m_oAFRegistry.addDVDRightClickMenu();
        }

        /// <summary>
        /// Adds a context sub-menu for every checked pair of extension or DVD entry and checked
        /// profile. Two extensions and three profiles give six calls.
        /// </summary>
        private void BtConextProfile_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            m_oAFRegistry.createProgramsKeys();
            foreach (string m_oItemContextMenu in this.CheckListContextMenuProfilNoTrans.CheckedItems)
            {
                foreach (string m_oItemProfil in this.CheckListProfilesNoTrans.CheckedItems)
                {
                    // Profile names containing a space get a direct context sub-menu entry.
                    if (m_oItemProfil.Contains(" "))
                        m_oAFRegistry.addDirectRightClickSubMenu(m_oItemContextMenu, m_oItemProfil);
                    else
                        m_oAFRegistry.addRightClickSubMenu(m_oItemContextMenu, m_oItemProfil);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with messagesList.Items[2] formatted with the profile name. Only
        /// "Yes" deletes the profile's prefixed files, removes it from the list, saves the list and
        /// reloads the default profile.
        /// </summary>
        private void BtDeleteProfile_Click(object sender, EventArgs e)
        {
            DialogResult m_oResult;
            string m_confpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
            AFXMLFullAccess.AFXMLFullAccessClass m_oAFXMLFA = new AFXMLFullAccess.AFXMLFullAccessClass(m_confpath);
            string[] m_Profiles = new string[0];
            int m_Count = 0;

            m_oResult = MessageBox.Show(string.Format(Convert.ToString(this.messagesList.Items[2]), this.cmbProfileNoTrans.Text), "Profil", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (m_oResult == DialogResult.Yes)
            {
                DirectoryInfo m_Directory = new DirectoryInfo(m_confpath);
                foreach (FileInfo m_File in m_Directory.GetFiles(this.cmbProfileNoTrans.Text + ".AutoFrequency.*.Config.xml"))
                {
                    // Skipping the name and its dot, files whose rest contains "Profile" are kept.
                    // This method is reached only for named profiles, since its button is disabled
                    // for the default.
                    if (!m_File.Name.Substring(this.cmbProfileNoTrans.Text.Length + 1).Contains("Profile"))
                    {
                        File.Delete(m_File.FullName);
                    }
                }

                // Removal leaves the combo without a selection, which the reload with an empty
                // profile restores by selecting the first item.
                this.cmbProfileNoTrans.Items.RemoveAt(this.cmbProfileNoTrans.SelectedIndex);
                foreach (string m_Item in this.cmbProfileNoTrans.Items)
                {
                    if (m_Item != AutoFrequencySettings.defaultProfile)
                    {
                        Array.Resize<string>(ref m_Profiles, m_Count + 1);
                        m_Profiles[m_Count] = m_Item; m_Count++;
                    }
                }
                m_oAFXMLFA.saveProfiles(m_Profiles, this.createAutoLoadParameters());
                this.initProgram(m_confpath, "", false, false);
            }
        }
        /// <summary>
        /// Renames the current profile under the same character and uniqueness rules as creation.
        /// It moves the profile's files from the old prefix to the new one; the text box is cleared
        /// afterwards in every case.
        /// </summary>
        private void BtRenameProfile_Click(object sender, EventArgs e)
        {
            string m_confpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
            AFXMLFullAccess.AFXMLFullAccessClass m_oAFXMLFA = new AFXMLFullAccess.AFXMLFullAccessClass(m_confpath);
            string[] m_Profiles = new string[0];
            int m_Count = 0;
            string m_oOldFileName;
            string m_oNewFileName;
            string m_Xmlfile = "";

            m_oNewFileName = this.TxtProfileNewNameNoTrans.Text;
            m_oOldFileName = this.cmbProfileNoTrans.Text;
            StringBuilder m_oAlphaOnly = new StringBuilder();
            for (int i = 0; i < m_oNewFileName.Length; i++)
            {
                if (Char.IsLetterOrDigit(m_oNewFileName[i]))
                    m_oAlphaOnly.Append(m_oNewFileName[i]);
            }

            m_oNewFileName = m_oAlphaOnly.ToString();

            if ((m_oNewFileName != "") && (this.cmbProfileNoTrans.FindStringExact(m_oNewFileName) == -1) && (m_oNewFileName != "Profile"))
            {
                // The old entry is swapped for the new one before the list is gathered, so the
                // saved list has the new name only.
                this.cmbProfileNoTrans.Items.Remove(this.cmbProfileNoTrans.SelectedItem);
                this.cmbProfileNoTrans.Items.Add(m_oNewFileName);
                foreach (string m_Item in this.cmbProfileNoTrans.Items)
                {
                    if (m_Item != AutoFrequencySettings.defaultProfile)
                    {
                        Array.Resize<string>(ref m_Profiles, m_Count + 1);
                        m_Profiles[m_Count] = m_Item; m_Count++;
                    }
                }
                m_oAFXMLFA.saveProfiles(m_Profiles, this.createAutoLoadParameters());

                DirectoryInfo m_Directory = new DirectoryInfo(m_confpath);
                m_Xmlfile = (m_oOldFileName != AutoFrequencySettings.defaultProfile) ? m_oOldFileName + "." : "";

                // Renaming "Home" to "Work" moves "Home.AutoFrequency.X.Config.xml" to
                // "Work.AutoFrequency.X.Config.xml". Files whose rest contains "Profile" stay in
                // place.
                foreach (FileInfo m_File in m_Directory.GetFiles(m_Xmlfile + "AutoFrequency.*.Config.xml"))
                {
                    if (!m_File.Name.Substring(m_Xmlfile.Length).Contains("Profile"))
                    {
                        string m_Filename = (m_Xmlfile != "") ? m_oNewFileName + "." + m_File.Name.Replace(m_Xmlfile, "") : m_oNewFileName + "." + m_File.Name;
                        File.Move(m_File.FullName, m_File.DirectoryName + "\\" + m_Filename);
                    }
                }
                // Selecting the renamed entry and reloading shows the profile under its new name.
                this.cmbProfileNoTrans.SelectedIndex = this.cmbProfileNoTrans.FindStringExact(m_oNewFileName);
                this.initProgram(m_confpath, m_oNewFileName, false, false);
            }
             this.TxtProfileNewNameNoTrans.Text = "";
        }
        private void ComboVisualResolutionMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A different display mode changes which resolutions are offered for the chosen
            // display.
            this.getResolutionList();
        }

        /// <summary>
        /// Registers the program for Bluray autoplay.
        /// </summary>
        private void btAutoplayBD_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            m_oAFRegistry.createProgramsKeys();
            m_oAFRegistry.addAutoPlayBD();
        }

        /// <summary>
        /// Removes the DVD/Bluray context menu entry.
        /// </summary>
        private void BtUninstallContextDVDBD_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            m_oAFRegistry.removeDVDRightClickMenu();
        }

        /// <summary>
        /// Removes the DVD autoplay registration.
        /// </summary>
        private void btUninstallAutoPlayDVD_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            m_oAFRegistry.removeAutoPlayDVD();
        }

        /// <summary>
        /// Removes the Bluray autoplay registration.
        /// </summary>
        private void btUninstallAutoplayBD_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            m_oAFRegistry.removeAutoPlayBD();
        }

        /// <summary>
        /// The debug folder path and its Open button show only while debug mode is on.
        /// </summary>
        private void CheckDebugMode_CheckedChanged(object sender, EventArgs e)
        {
            this.PnlDebugNoTrans.Visible = this.CheckDebugMode.Checked;
            this.BtOpenDebugFolder.Enabled = this.CheckDebugMode.Checked;
        }

        private void BtOpenDebugFolder_Click(object sender, EventArgs e)
        {
            // The label holds the AppData AutoFrequency folder set by initProgram, and the shell
            // opens it.
            Process.Start(this.LblDebugFolderNoTrans.Text);
        }


        /// <summary>
        /// Copies the single selected row's hidden sub-items into the editors; any other selection
        /// empties them. The editors' change handlers write back only when exactly one row is
        /// selected, so clearing them never touches a row.
        /// </summary>
        private void listPrograms_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.listPrograms.SelectedItems.Count == 1)
            {
                this.LabelVideoSelected.Text = this.listPrograms.SelectedItems[0].SubItems[1].Text;
                this.TextBoxVideoArgumentsNoTrans.Text = this.listPrograms.SelectedItems[0].SubItems[2].Text;
                // An empty timer sub-item reads as 0 seconds.
                this.TimerValueNoTrans.Value = Convert.ToDecimal((this.listPrograms.SelectedItems[0].SubItems[3].Text != "") ? this.listPrograms.SelectedItems[0].SubItems[3].Text : "0");
                this.LblSecondProcessNoTrans.Text = this.listPrograms.SelectedItems[0].SubItems[4].Text;
                this.lblSecondProcessNameNoTrans.Text = this.listPrograms.SelectedItems[0].SubItems[5].Text;
            }
            else
            {
                this.LabelVideoSelected.Text = "";
                this.TextBoxVideoArgumentsNoTrans.Text = "";
                this.TimerValueNoTrans.Value = 0;
                this.lblSecondProcessNameNoTrans.Text = "";
                this.LblSecondProcessNoTrans.Text = "";
            }
        }

        /// <summary>
        /// Writes the edited arguments straight into the selected row; that row is what
        /// BtSave_Click saves.
        /// </summary>
        private void TextBoxVideoArgumentsNoTrans_TextChanged(object sender, EventArgs e)
        {
            if (this.listPrograms.SelectedItems.Count == 1)
                this.listPrograms.SelectedItems[0].SubItems[2].Text = this.TextBoxVideoArgumentsNoTrans.Text;
        }

        /// <summary>
        /// Stores the delay in the selected row and picks the unit word from messagesList. Entry 3
        /// is used for 1, entry 6 for 0, entry 5 for numbers ending in 2 to 4 outside 10 to 15, and
        /// entry 4 for the rest. For example, 22 uses entry 5, 12 uses entry 4 and 7 uses entry 4.
        /// </summary>
        private void TimerValueNoTrans_ValueChanged(object sender, EventArgs e)
        {
            if (this.listPrograms.SelectedItems.Count == 1)
                this.listPrograms.SelectedItems[0].SubItems[3].Text = Convert.ToString(this.TimerValueNoTrans.Value);
            
            if (this.TimerValueNoTrans.Value == 1)
                this.LblSecondsNoTrans.Text = Convert.ToString(this.messagesList.Items[3]);
            else if (this.TimerValueNoTrans.Value == 0)
                this.LblSecondsNoTrans.Text = Convert.ToString(this.messagesList.Items[6]);
            else if (this.TimerValueNoTrans.Value % 10 > 1 && this.TimerValueNoTrans.Value % 10 < 5)// last digit 2 to 4, values from 10 to 15 excluded
            {
                if (this.TimerValueNoTrans.Value > 15 || this.TimerValueNoTrans.Value < 10)
                    this.LblSecondsNoTrans.Text = Convert.ToString(this.messagesList.Items[5]);
                else
                    this.LblSecondsNoTrans.Text = Convert.ToString(this.messagesList.Items[4]);
            }
            else
                this.LblSecondsNoTrans.Text = Convert.ToString(this.messagesList.Items[4]);


        }

        // Manage uninstall context menu for profiles
        private void BtUninstallConextProfile_Click(object sender, EventArgs e)
        {
            AFRegistry.AFRegistryClass m_oAFRegistry = new AFRegistry.AFRegistryClass(Application.StartupPath + "\\AutoFrequency.exe");
            m_oAFRegistry.createProgramsKeys();
            foreach (string m_oItemContextMenu in this.CheckListContextMenuProfilNoTrans.CheckedItems)
            {
                foreach (string m_oItemProfil in this.CheckListProfilesNoTrans.CheckedItems)
                {
                    // Profile names containing a space use a direct context sub-menu entry.
                    if (m_oItemProfil.Contains(" "))
                        m_oAFRegistry.removeDirectRightClickSubMenu(m_oItemContextMenu);
                    else
                        m_oAFRegistry.removeRightClickSubMenu(m_oItemContextMenu, m_oItemProfil);
                }
            }
        }

        /// <summary>
        /// KeyDown decides whether the next character is accepted, and KeyPress then blocks it.
        /// Digits from either key row, Backspace, and one numpad decimal point are allowed; a
        /// second point, or the main keyboard's period key, is blocked. Keys that raise no
        /// KeyPress, such as arrows and Delete, still work.
        /// </summary>
        private void ComboBoxFrameRateFromNoTrans_KeyDown(object sender, KeyEventArgs e)
        {
            _keyNum = true;
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && //10 key keyboard
                (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) && //numpad
                e.KeyCode != Keys.Back && //backspace
                (e.KeyCode != Keys.Decimal || this.ComboBoxFrameRateFromNoTrans.Text.Contains(".") && e.KeyCode == Keys.Decimal)) // decimal point
            {
                _keyNum = false;
            }
        }

        private void ComboBoxFrameRateFromNoTrans_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (!_keyNum)
            {
                // Marking the character handled stops it from reaching the combo's text.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same filter as the "from" combo, checked against this combo's own text. The two combos
        /// share the _keyNum flag.
        /// </summary>
        private void ComboBoxFrameRateToNoTrans_KeyDown(object sender, KeyEventArgs e)
        {
            _keyNum = true;
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && //10 key keyboard
                (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) && //numpad
                e.KeyCode != Keys.Back && //backspace
                (e.KeyCode != Keys.Decimal || this.ComboBoxFrameRateToNoTrans.Text.Contains(".") && e.KeyCode == Keys.Decimal)) // decimal point

            {
                _keyNum = false;
            }
        }

        private void ComboBoxFrameRateToNoTrans_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the character handled stops it from reaching the combo's text.
            if (!_keyNum)
            {
                e.Handled = true;
            }
        }
    }
}
