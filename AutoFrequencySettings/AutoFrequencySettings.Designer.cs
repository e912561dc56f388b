namespace AutoFrequencySettings
{
    partial class AutoFrequencySettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoFrequencySettings));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Bluray",
            "",
            "",
            "",
            "",
            ""}, 0, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, null);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "DVD",
            "",
            "",
            "",
            "",
            ""}, 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "HD DVD",
            "",
            "",
            "",
            "",
            ""}, 4);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "URL",
            "",
            "",
            "",
            "",
            ""}, 3);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "Vidéo",
            "",
            "",
            "",
            "",
            ""}, 2);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "English",
            "R.D., Piotr Nowak"}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "Français",
            "R.D."}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "Polski",
            "Piotr Nowak"}, -1);
            this.ListAutoRefresh = new System.Windows.Forms.ListView();
            this.ClmFrameRateFrom = new System.Windows.Forms.ColumnHeader();
            this.ClmFrameRateTo = new System.Windows.Forms.ColumnHeader();
            this.ClmDisplay = new System.Windows.Forms.ColumnHeader();
            this.ClmRefresh = new System.Windows.Forms.ColumnHeader();
            this.BtSave = new System.Windows.Forms.Button();
            this.BtAdd = new System.Windows.Forms.Button();
            this.GroupConfiguration = new System.Windows.Forms.GroupBox();
            this.labelResolutionChoice = new System.Windows.Forms.Label();
            this.ComboBoxResolutionChoiceNoTrans = new System.Windows.Forms.ComboBox();
            this.LabelFrameRate = new System.Windows.Forms.Label();
            this.ComboBoxFrameRateFromNoTrans = new System.Windows.Forms.ComboBox();
            this.LabelDisplayChoice = new System.Windows.Forms.Label();
            this.ComboBoxDisplayChoiceNoTrans = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabFrequency = new System.Windows.Forms.TabPage();
            this.LblVideoFrameRateTo = new System.Windows.Forms.Label();
            this.LblVideoFrameRateFrom = new System.Windows.Forms.Label();
            this.ComboBoxFrameRateToNoTrans = new System.Windows.Forms.ComboBox();
            this.ComboVisualResolutionMode = new System.Windows.Forms.ComboBox();
            this.LblMonitorNoTrans = new System.Windows.Forms.Label();
            this.BtSupprimer = new System.Windows.Forms.Button();
            this.TabProgrammes = new System.Windows.Forms.TabPage();
            this.LblSecondProcessText = new System.Windows.Forms.Label();
            this.lblSecondProcessNameNoTrans = new System.Windows.Forms.Label();
            this.BtSelectSecondProcessNoTrans = new System.Windows.Forms.Button();
            this.PnlSecondProcessNoTrans = new System.Windows.Forms.Panel();
            this.LblSecondProcessNoTrans = new System.Windows.Forms.Label();
            this.LblSecondsNoTrans = new System.Windows.Forms.Label();
            this.TimerValueNoTrans = new System.Windows.Forms.NumericUpDown();
            this.LblProgramTimer = new System.Windows.Forms.Label();
            this.TextBoxVideoArgumentsNoTrans = new System.Windows.Forms.TextBox();
            this.listPrograms = new System.Windows.Forms.ListView();
            this.PlayersImageNoTrans = new System.Windows.Forms.ImageList(this.components);
            this.LabelArgsMediaPlayer = new System.Windows.Forms.Label();
            this.BtSelectExecVideoNoTrans = new System.Windows.Forms.Button();
            this.PanelVideoNoTrans = new System.Windows.Forms.Panel();
            this.LabelVideoSelected = new System.Windows.Forms.Label();
            this.TabISO = new System.Windows.Forms.TabPage();
            this.groupVirtualDrive = new System.Windows.Forms.GroupBox();
            this.BtDeleteVirtualDrive = new System.Windows.Forms.Button();
            this.cmbVirtualDriveSelectedNoTrans = new System.Windows.Forms.ComboBox();
            this.LabelVirtualDrive = new System.Windows.Forms.Label();
            this.CmbDriveIndexNoTrans = new System.Windows.Forms.ComboBox();
            this.LabelDriveIndex = new System.Windows.Forms.Label();
            this.LabelVirtualDriveAppNameNoTrans = new System.Windows.Forms.Label();
            this.LabelVirtualDriveApplication = new System.Windows.Forms.Label();
            this.UnmountVirtualDriveNoTrans = new System.Windows.Forms.TextBox();
            this.LabelUnmount = new System.Windows.Forms.Label();
            this.MountVirtualDriveNoTrans = new System.Windows.Forms.TextBox();
            this.LabelMount = new System.Windows.Forms.Label();
            this.BtSelectExecVirtualDriveNoTrans = new System.Windows.Forms.Button();
            this.PanelVirtualDriveNoTrans = new System.Windows.Forms.Panel();
            this.LabelVirtualDriveSelected = new System.Windows.Forms.Label();
            this.TabProfiles = new System.Windows.Forms.TabPage();
            this.pnlAutoLoadNoTrans = new System.Windows.Forms.Panel();
            this.LblAutoLoadProfile = new System.Windows.Forms.Label();
            this.LblAutoLoadResolutionXNoTrans = new System.Windows.Forms.Label();
            this.LabelDisplayChoice2 = new System.Windows.Forms.Label();
            this.TxtAutoLoadWidthScreenNoTrans = new System.Windows.Forms.TextBox();
            this.ComboBoxDisplayChoice2NoTrans = new System.Windows.Forms.ComboBox();
            this.TxtAutoLoadHeightScreenNoTrans = new System.Windows.Forms.TextBox();
            this.checkAutoLoadResolution = new System.Windows.Forms.CheckBox();
            this.Line2NoTrans = new System.Windows.Forms.PictureBox();
            this.Line1NoTrans = new System.Windows.Forms.PictureBox();
            this.BtRenameProfile = new System.Windows.Forms.Button();
            this.TxtProfileNewNameNoTrans = new System.Windows.Forms.TextBox();
            this.lblRenameProfile = new System.Windows.Forms.Label();
            this.BtDeleteProfile = new System.Windows.Forms.Button();
            this.BtCreateProfile = new System.Windows.Forms.Button();
            this.CheckCopyFromProfile = new System.Windows.Forms.CheckBox();
            this.TxtCreateProfileNoTrans = new System.Windows.Forms.TextBox();
            this.lblCreateProfile = new System.Windows.Forms.Label();
            this.TabWindowsIntegration = new System.Windows.Forms.TabPage();
            this.groupAutoPlayBD = new System.Windows.Forms.GroupBox();
            this.btUninstallAutoplayBD = new System.Windows.Forms.Button();
            this.btAutoplayBD = new System.Windows.Forms.Button();
            this.GroupContextMenuProfile = new System.Windows.Forms.GroupBox();
            this.BtUninstallConextProfile = new System.Windows.Forms.Button();
            this.LblProfileForExtensions = new System.Windows.Forms.Label();
            this.LblExtensions = new System.Windows.Forms.Label();
            this.CheckListProfilesNoTrans = new System.Windows.Forms.CheckedListBox();
            this.BtConextProfile = new System.Windows.Forms.Button();
            this.CheckListContextMenuProfilNoTrans = new System.Windows.Forms.CheckedListBox();
            this.groupeContextMenuDVDBD = new System.Windows.Forms.GroupBox();
            this.BtUninstallContextDVDBD = new System.Windows.Forms.Button();
            this.BtInstallContextDVDBD = new System.Windows.Forms.Button();
            this.groupAutoPlayDVD = new System.Windows.Forms.GroupBox();
            this.btUninstallAutoPlayDVD = new System.Windows.Forms.Button();
            this.btAutoPlayDVD = new System.Windows.Forms.Button();
            this.GroupFileAssociation = new System.Windows.Forms.GroupBox();
            this.BtAssociate = new System.Windows.Forms.Button();
            this.CheckListAssociationNoTrans = new System.Windows.Forms.CheckedListBox();
            this.TabParameters = new System.Windows.Forms.TabPage();
            this.checkPopupWindows = new System.Windows.Forms.CheckBox();
            this.PnlDebugNoTrans = new System.Windows.Forms.Panel();
            this.LblDebugFolderNoTrans = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtOpenDebugFolder = new System.Windows.Forms.Button();
            this.checkAdvanceMethod = new System.Windows.Forms.CheckBox();
            this.CheckReturnFrequency = new System.Windows.Forms.CheckBox();
            this.CheckAutoUpdate = new System.Windows.Forms.CheckBox();
            this.CheckDebugMode = new System.Windows.Forms.CheckBox();
            this.TabAbout = new System.Windows.Forms.TabPage();
            this.AboutEmailNoTrans = new System.Windows.Forms.Label();
            this.AboutLinkIconsNoTrans = new System.Windows.Forms.LinkLabel();
            this.messagesList = new System.Windows.Forms.ListBox();
            this.AboutDesignedBy = new System.Windows.Forms.Label();
            this.AboutLinkMediaInfoNoTrans = new System.Windows.Forms.LinkLabel();
            this.AboutUseMediaInfo = new System.Windows.Forms.Label();
            this.AboutDevelopmentNameNoTrans = new System.Windows.Forms.Label();
            this.ListTranslatorsNoTrans = new System.Windows.Forms.ListView();
            this.ClmLangue = new System.Windows.Forms.ColumnHeader();
            this.ClmAuthor = new System.Windows.Forms.ColumnHeader();
            this.AboutTranslations = new System.Windows.Forms.Label();
            this.AboutDevelopment = new System.Windows.Forms.Label();
            this.AboutAppCopyrightNoTrans = new System.Windows.Forms.Label();
            this.AboutAppNameNoTrans = new System.Windows.Forms.Label();
            this.ProgramImageNoTrans = new System.Windows.Forms.PictureBox();
            this.OpenFileDialogExec = new System.Windows.Forms.OpenFileDialog();
            this.LabelChooseLanguage = new System.Windows.Forms.Label();
            this.CmbLangueNoTrans = new System.Windows.Forms.ComboBox();
            this.BtCreateXMLNoTrans = new System.Windows.Forms.Button();
            this.LabelChooseProfile = new System.Windows.Forms.Label();
            this.cmbProfileNoTrans = new System.Windows.Forms.ComboBox();
            this.chkSendIndexBDMV = new System.Windows.Forms.CheckBox();
            this.GroupConfiguration.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TabFrequency.SuspendLayout();
            this.TabProgrammes.SuspendLayout();
            this.PnlSecondProcessNoTrans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimerValueNoTrans)).BeginInit();
            this.PanelVideoNoTrans.SuspendLayout();
            this.TabISO.SuspendLayout();
            this.groupVirtualDrive.SuspendLayout();
            this.PanelVirtualDriveNoTrans.SuspendLayout();
            this.TabProfiles.SuspendLayout();
            this.pnlAutoLoadNoTrans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Line2NoTrans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line1NoTrans)).BeginInit();
            this.TabWindowsIntegration.SuspendLayout();
            this.groupAutoPlayBD.SuspendLayout();
            this.GroupContextMenuProfile.SuspendLayout();
            this.groupeContextMenuDVDBD.SuspendLayout();
            this.groupAutoPlayDVD.SuspendLayout();
            this.GroupFileAssociation.SuspendLayout();
            this.TabParameters.SuspendLayout();
            this.PnlDebugNoTrans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.TabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramImageNoTrans)).BeginInit();
            this.SuspendLayout();
            // 
            // ListAutoRefresh
            // 
            this.ListAutoRefresh.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ClmFrameRateFrom,
            this.ClmFrameRateTo,
            this.ClmDisplay,
            this.ClmRefresh});
            this.ListAutoRefresh.FullRowSelect = true;
            this.ListAutoRefresh.Location = new System.Drawing.Point(6, 19);
            this.ListAutoRefresh.Name = "ListAutoRefresh";
            this.ListAutoRefresh.Size = new System.Drawing.Size(720, 211);
            this.ListAutoRefresh.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ListAutoRefresh.TabIndex = 0;
            this.ListAutoRefresh.UseCompatibleStateImageBehavior = false;
            this.ListAutoRefresh.View = System.Windows.Forms.View.Details;
            this.ListAutoRefresh.SelectedIndexChanged += new System.EventHandler(this.ListAutoRefresh_SelectedIndexChanged);
            // 
            // ClmFrameRateFrom
            // 
            this.ClmFrameRateFrom.Text = "De";
            this.ClmFrameRateFrom.Width = 80;
            // 
            // ClmFrameRateTo
            // 
            this.ClmFrameRateTo.Text = "A";
            this.ClmFrameRateTo.Width = 80;
            // 
            // ClmDisplay
            // 
            this.ClmDisplay.Text = "Ecran";
            this.ClmDisplay.Width = 255;
            // 
            // ClmRefresh
            // 
            this.ClmRefresh.Text = "Résolution / frénquence";
            this.ClmRefresh.Width = 300;
            // 
            // BtSave
            // 
            this.BtSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtSave.Location = new System.Drawing.Point(685, 8);
            this.BtSave.Name = "BtSave";
            this.BtSave.Size = new System.Drawing.Size(79, 32);
            this.BtSave.TabIndex = 2;
            this.BtSave.Text = "Sauver";
            this.BtSave.UseVisualStyleBackColor = true;
            this.BtSave.Click += new System.EventHandler(this.BtSave_Click);
            // 
            // BtAdd
            // 
            this.BtAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtAdd.Location = new System.Drawing.Point(17, 186);
            this.BtAdd.Name = "BtAdd";
            this.BtAdd.Size = new System.Drawing.Size(79, 32);
            this.BtAdd.TabIndex = 5;
            this.BtAdd.Text = "Ajouter";
            this.BtAdd.UseVisualStyleBackColor = true;
            this.BtAdd.Click += new System.EventHandler(this.BtAdd_Click);
            // 
            // GroupConfiguration
            // 
            this.GroupConfiguration.Controls.Add(this.ListAutoRefresh);
            this.GroupConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupConfiguration.Location = new System.Drawing.Point(6, 224);
            this.GroupConfiguration.Name = "GroupConfiguration";
            this.GroupConfiguration.Size = new System.Drawing.Size(732, 236);
            this.GroupConfiguration.TabIndex = 7;
            this.GroupConfiguration.TabStop = false;
            this.GroupConfiguration.Text = "Configuration automatique";
            // 
            // labelResolutionChoice
            // 
            this.labelResolutionChoice.AutoSize = true;
            this.labelResolutionChoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResolutionChoice.Location = new System.Drawing.Point(14, 130);
            this.labelResolutionChoice.Name = "labelResolutionChoice";
            this.labelResolutionChoice.Size = new System.Drawing.Size(209, 16);
            this.labelResolutionChoice.TabIndex = 17;
            this.labelResolutionChoice.Text = "Résolution - Fréquence de l'écran";
            // 
            // ComboBoxResolutionChoiceNoTrans
            // 
            this.ComboBoxResolutionChoiceNoTrans.DropDownHeight = 400;
            this.ComboBoxResolutionChoiceNoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResolutionChoiceNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxResolutionChoiceNoTrans.FormattingEnabled = true;
            this.ComboBoxResolutionChoiceNoTrans.IntegralHeight = false;
            this.ComboBoxResolutionChoiceNoTrans.Location = new System.Drawing.Point(17, 146);
            this.ComboBoxResolutionChoiceNoTrans.Name = "ComboBoxResolutionChoiceNoTrans";
            this.ComboBoxResolutionChoiceNoTrans.Size = new System.Drawing.Size(256, 24);
            this.ComboBoxResolutionChoiceNoTrans.TabIndex = 3;
            // 
            // LabelFrameRate
            // 
            this.LabelFrameRate.AutoSize = true;
            this.LabelFrameRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelFrameRate.Location = new System.Drawing.Point(14, 6);
            this.LabelFrameRate.Name = "LabelFrameRate";
            this.LabelFrameRate.Size = new System.Drawing.Size(143, 16);
            this.LabelFrameRate.TabIndex = 15;
            this.LabelFrameRate.Text = "Frame rate de la vidéo";
            // 
            // ComboBoxFrameRateFromNoTrans
            // 
            this.ComboBoxFrameRateFromNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxFrameRateFromNoTrans.FormattingEnabled = true;
            this.ComboBoxFrameRateFromNoTrans.Items.AddRange(new object[] {
            "20.000",
            "23.976",
            "24.000",
            "25.000",
            "29.970",
            "30.000",
            "50.000",
            "59.940",
            "60.000"});
            this.ComboBoxFrameRateFromNoTrans.Location = new System.Drawing.Point(17, 45);
            this.ComboBoxFrameRateFromNoTrans.MaxLength = 6;
            this.ComboBoxFrameRateFromNoTrans.Name = "ComboBoxFrameRateFromNoTrans";
            this.ComboBoxFrameRateFromNoTrans.Size = new System.Drawing.Size(113, 24);
            this.ComboBoxFrameRateFromNoTrans.TabIndex = 0;
            this.ComboBoxFrameRateFromNoTrans.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxFrameRateFromNoTrans_KeyDown);
            this.ComboBoxFrameRateFromNoTrans.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBoxFrameRateFromNoTrans_KeyPress);
            // 
            // LabelDisplayChoice
            // 
            this.LabelDisplayChoice.AutoSize = true;
            this.LabelDisplayChoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelDisplayChoice.Location = new System.Drawing.Point(14, 73);
            this.LabelDisplayChoice.Name = "LabelDisplayChoice";
            this.LabelDisplayChoice.Size = new System.Drawing.Size(43, 16);
            this.LabelDisplayChoice.TabIndex = 13;
            this.LabelDisplayChoice.Text = "Ecran";
            // 
            // ComboBoxDisplayChoiceNoTrans
            // 
            this.ComboBoxDisplayChoiceNoTrans.DropDownHeight = 400;
            this.ComboBoxDisplayChoiceNoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDisplayChoiceNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxDisplayChoiceNoTrans.FormattingEnabled = true;
            this.ComboBoxDisplayChoiceNoTrans.IntegralHeight = false;
            this.ComboBoxDisplayChoiceNoTrans.Location = new System.Drawing.Point(17, 89);
            this.ComboBoxDisplayChoiceNoTrans.Name = "ComboBoxDisplayChoiceNoTrans";
            this.ComboBoxDisplayChoiceNoTrans.Size = new System.Drawing.Size(256, 24);
            this.ComboBoxDisplayChoiceNoTrans.TabIndex = 2;
            this.ComboBoxDisplayChoiceNoTrans.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDisplayChoice_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabFrequency);
            this.tabControl1.Controls.Add(this.TabProgrammes);
            this.tabControl1.Controls.Add(this.TabISO);
            this.tabControl1.Controls.Add(this.TabProfiles);
            this.tabControl1.Controls.Add(this.TabWindowsIntegration);
            this.tabControl1.Controls.Add(this.TabParameters);
            this.tabControl1.Controls.Add(this.TabAbout);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(12, 52);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(752, 508);
            this.tabControl1.TabIndex = 3;
            // 
            // TabFrequency
            // 
            this.TabFrequency.Controls.Add(this.LblVideoFrameRateTo);
            this.TabFrequency.Controls.Add(this.LblVideoFrameRateFrom);
            this.TabFrequency.Controls.Add(this.ComboBoxFrameRateToNoTrans);
            this.TabFrequency.Controls.Add(this.ComboVisualResolutionMode);
            this.TabFrequency.Controls.Add(this.LblMonitorNoTrans);
            this.TabFrequency.Controls.Add(this.BtSupprimer);
            this.TabFrequency.Controls.Add(this.LabelFrameRate);
            this.TabFrequency.Controls.Add(this.ComboBoxDisplayChoiceNoTrans);
            this.TabFrequency.Controls.Add(this.BtAdd);
            this.TabFrequency.Controls.Add(this.LabelDisplayChoice);
            this.TabFrequency.Controls.Add(this.GroupConfiguration);
            this.TabFrequency.Controls.Add(this.ComboBoxFrameRateFromNoTrans);
            this.TabFrequency.Controls.Add(this.labelResolutionChoice);
            this.TabFrequency.Controls.Add(this.ComboBoxResolutionChoiceNoTrans);
            this.TabFrequency.Location = new System.Drawing.Point(4, 25);
            this.TabFrequency.Name = "TabFrequency";
            this.TabFrequency.Padding = new System.Windows.Forms.Padding(3);
            this.TabFrequency.Size = new System.Drawing.Size(744, 479);
            this.TabFrequency.TabIndex = 0;
            this.TabFrequency.Text = "Fréquences";
            this.TabFrequency.UseVisualStyleBackColor = true;
            // 
            // LblVideoFrameRateTo
            // 
            this.LblVideoFrameRateTo.AutoSize = true;
            this.LblVideoFrameRateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblVideoFrameRateTo.Location = new System.Drawing.Point(157, 29);
            this.LblVideoFrameRateTo.Name = "LblVideoFrameRateTo";
            this.LblVideoFrameRateTo.Size = new System.Drawing.Size(17, 16);
            this.LblVideoFrameRateTo.TabIndex = 26;
            this.LblVideoFrameRateTo.Text = "A";
            // 
            // LblVideoFrameRateFrom
            // 
            this.LblVideoFrameRateFrom.AutoSize = true;
            this.LblVideoFrameRateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblVideoFrameRateFrom.Location = new System.Drawing.Point(14, 29);
            this.LblVideoFrameRateFrom.Name = "LblVideoFrameRateFrom";
            this.LblVideoFrameRateFrom.Size = new System.Drawing.Size(26, 16);
            this.LblVideoFrameRateFrom.TabIndex = 25;
            this.LblVideoFrameRateFrom.Text = "De";
            // 
            // ComboBoxFrameRateToNoTrans
            // 
            this.ComboBoxFrameRateToNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxFrameRateToNoTrans.FormattingEnabled = true;
            this.ComboBoxFrameRateToNoTrans.Items.AddRange(new object[] {
            "20.000",
            "23.976",
            "24.000",
            "25.000",
            "29.970",
            "30.000",
            "50.000",
            "59.940",
            "60.000"});
            this.ComboBoxFrameRateToNoTrans.Location = new System.Drawing.Point(160, 45);
            this.ComboBoxFrameRateToNoTrans.MaxLength = 6;
            this.ComboBoxFrameRateToNoTrans.Name = "ComboBoxFrameRateToNoTrans";
            this.ComboBoxFrameRateToNoTrans.Size = new System.Drawing.Size(113, 24);
            this.ComboBoxFrameRateToNoTrans.TabIndex = 1;
            this.ComboBoxFrameRateToNoTrans.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxFrameRateToNoTrans_KeyDown);
            this.ComboBoxFrameRateToNoTrans.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBoxFrameRateToNoTrans_KeyPress);
            // 
            // ComboVisualResolutionMode
            // 
            this.ComboVisualResolutionMode.DropDownHeight = 400;
            this.ComboVisualResolutionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboVisualResolutionMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboVisualResolutionMode.FormattingEnabled = true;
            this.ComboVisualResolutionMode.IntegralHeight = false;
            this.ComboVisualResolutionMode.Items.AddRange(new object[] {
            "Afficher toutes les résolutions.",
            "N'afficher que la fréquence.",
            "N'afficher que la résolution courante."});
            this.ComboVisualResolutionMode.Location = new System.Drawing.Point(282, 146);
            this.ComboVisualResolutionMode.Name = "ComboVisualResolutionMode";
            this.ComboVisualResolutionMode.Size = new System.Drawing.Size(255, 24);
            this.ComboVisualResolutionMode.TabIndex = 4;
            this.ComboVisualResolutionMode.SelectedIndexChanged += new System.EventHandler(this.ComboVisualResolutionMode_SelectedIndexChanged);
            // 
            // LblMonitorNoTrans
            // 
            this.LblMonitorNoTrans.AutoSize = true;
            this.LblMonitorNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMonitorNoTrans.Location = new System.Drawing.Point(279, 92);
            this.LblMonitorNoTrans.Name = "LblMonitorNoTrans";
            this.LblMonitorNoTrans.Size = new System.Drawing.Size(0, 16);
            this.LblMonitorNoTrans.TabIndex = 22;
            // 
            // BtSupprimer
            // 
            this.BtSupprimer.Enabled = false;
            this.BtSupprimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtSupprimer.Location = new System.Drawing.Point(653, 186);
            this.BtSupprimer.Name = "BtSupprimer";
            this.BtSupprimer.Size = new System.Drawing.Size(79, 32);
            this.BtSupprimer.TabIndex = 6;
            this.BtSupprimer.Text = "Supprimer";
            this.BtSupprimer.UseVisualStyleBackColor = true;
            this.BtSupprimer.Click += new System.EventHandler(this.BtSupprimer_Click);
            // 
            // TabProgrammes
            // 
            this.TabProgrammes.Controls.Add(this.LblSecondProcessText);
            this.TabProgrammes.Controls.Add(this.lblSecondProcessNameNoTrans);
            this.TabProgrammes.Controls.Add(this.BtSelectSecondProcessNoTrans);
            this.TabProgrammes.Controls.Add(this.PnlSecondProcessNoTrans);
            this.TabProgrammes.Controls.Add(this.LblSecondsNoTrans);
            this.TabProgrammes.Controls.Add(this.TimerValueNoTrans);
            this.TabProgrammes.Controls.Add(this.LblProgramTimer);
            this.TabProgrammes.Controls.Add(this.TextBoxVideoArgumentsNoTrans);
            this.TabProgrammes.Controls.Add(this.listPrograms);
            this.TabProgrammes.Controls.Add(this.LabelArgsMediaPlayer);
            this.TabProgrammes.Controls.Add(this.BtSelectExecVideoNoTrans);
            this.TabProgrammes.Controls.Add(this.PanelVideoNoTrans);
            this.TabProgrammes.Location = new System.Drawing.Point(4, 25);
            this.TabProgrammes.Name = "TabProgrammes";
            this.TabProgrammes.Padding = new System.Windows.Forms.Padding(3);
            this.TabProgrammes.Size = new System.Drawing.Size(744, 479);
            this.TabProgrammes.TabIndex = 1;
            this.TabProgrammes.Text = "Lecteurs média";
            this.TabProgrammes.UseVisualStyleBackColor = true;
            // 
            // LblSecondProcessText
            // 
            this.LblSecondProcessText.AutoSize = true;
            this.LblSecondProcessText.Location = new System.Drawing.Point(17, 331);
            this.LblSecondProcessText.Name = "LblSecondProcessText";
            this.LblSecondProcessText.Size = new System.Drawing.Size(323, 16);
            this.LblSecondProcessText.TabIndex = 10;
            this.LblSecondProcessText.Text = "Attendre la fin d'exécution de ce second programme :";
            // 
            // lblSecondProcessNameNoTrans
            // 
            this.lblSecondProcessNameNoTrans.AutoSize = true;
            this.lblSecondProcessNameNoTrans.Location = new System.Drawing.Point(17, 404);
            this.lblSecondProcessNameNoTrans.Name = "lblSecondProcessNameNoTrans";
            this.lblSecondProcessNameNoTrans.Size = new System.Drawing.Size(0, 16);
            this.lblSecondProcessNameNoTrans.TabIndex = 9;
            // 
            // BtSelectSecondProcessNoTrans
            // 
            this.BtSelectSecondProcessNoTrans.Image = ((System.Drawing.Image)(resources.GetObject("BtSelectSecondProcessNoTrans.Image")));
            this.BtSelectSecondProcessNoTrans.Location = new System.Drawing.Point(565, 352);
            this.BtSelectSecondProcessNoTrans.Name = "BtSelectSecondProcessNoTrans";
            this.BtSelectSecondProcessNoTrans.Size = new System.Drawing.Size(32, 32);
            this.BtSelectSecondProcessNoTrans.TabIndex = 8;
            this.BtSelectSecondProcessNoTrans.UseVisualStyleBackColor = true;
            this.BtSelectSecondProcessNoTrans.Click += new System.EventHandler(this.BtSelectSecondProcessNoTrans_Click);
            // 
            // PnlSecondProcessNoTrans
            // 
            this.PnlSecondProcessNoTrans.AutoScroll = true;
            this.PnlSecondProcessNoTrans.Controls.Add(this.LblSecondProcessNoTrans);
            this.PnlSecondProcessNoTrans.Location = new System.Drawing.Point(20, 350);
            this.PnlSecondProcessNoTrans.Name = "PnlSecondProcessNoTrans";
            this.PnlSecondProcessNoTrans.Size = new System.Drawing.Size(539, 38);
            this.PnlSecondProcessNoTrans.TabIndex = 7;
            // 
            // LblSecondProcessNoTrans
            // 
            this.LblSecondProcessNoTrans.AutoSize = true;
            this.LblSecondProcessNoTrans.Location = new System.Drawing.Point(12, 13);
            this.LblSecondProcessNoTrans.Name = "LblSecondProcessNoTrans";
            this.LblSecondProcessNoTrans.Size = new System.Drawing.Size(0, 16);
            this.LblSecondProcessNoTrans.TabIndex = 0;
            // 
            // LblSecondsNoTrans
            // 
            this.LblSecondsNoTrans.AutoSize = true;
            this.LblSecondsNoTrans.Location = new System.Drawing.Point(77, 294);
            this.LblSecondsNoTrans.Name = "LblSecondsNoTrans";
            this.LblSecondsNoTrans.Size = new System.Drawing.Size(64, 16);
            this.LblSecondsNoTrans.TabIndex = 6;
            this.LblSecondsNoTrans.Text = "seconde.";
            // 
            // TimerValueNoTrans
            // 
            this.TimerValueNoTrans.Location = new System.Drawing.Point(20, 292);
            this.TimerValueNoTrans.Name = "TimerValueNoTrans";
            this.TimerValueNoTrans.Size = new System.Drawing.Size(51, 22);
            this.TimerValueNoTrans.TabIndex = 5;
            this.TimerValueNoTrans.ValueChanged += new System.EventHandler(this.TimerValueNoTrans_ValueChanged);
            // 
            // LblProgramTimer
            // 
            this.LblProgramTimer.AutoSize = true;
            this.LblProgramTimer.Location = new System.Drawing.Point(17, 273);
            this.LblProgramTimer.Name = "LblProgramTimer";
            this.LblProgramTimer.Size = new System.Drawing.Size(192, 16);
            this.LblProgramTimer.TabIndex = 4;
            this.LblProgramTimer.Text = "Délai avant de lancer le lecteur";
            // 
            // TextBoxVideoArgumentsNoTrans
            // 
            this.TextBoxVideoArgumentsNoTrans.Location = new System.Drawing.Point(20, 222);
            this.TextBoxVideoArgumentsNoTrans.Name = "TextBoxVideoArgumentsNoTrans";
            this.TextBoxVideoArgumentsNoTrans.Size = new System.Drawing.Size(479, 22);
            this.TextBoxVideoArgumentsNoTrans.TabIndex = 3;
            this.TextBoxVideoArgumentsNoTrans.TextChanged += new System.EventHandler(this.TextBoxVideoArgumentsNoTrans_TextChanged);
            // 
            // listPrograms
            // 
            this.listPrograms.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listPrograms.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.listPrograms.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listPrograms.HideSelection = false;
            this.listPrograms.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.listPrograms.LargeImageList = this.PlayersImageNoTrans;
            this.listPrograms.Location = new System.Drawing.Point(10, 6);
            this.listPrograms.MultiSelect = false;
            this.listPrograms.Name = "listPrograms";
            this.listPrograms.Size = new System.Drawing.Size(725, 119);
            this.listPrograms.TabIndex = 3;
            this.listPrograms.UseCompatibleStateImageBehavior = false;
            this.listPrograms.SelectedIndexChanged += new System.EventHandler(this.listPrograms_SelectedIndexChanged);
            // 
            // PlayersImageNoTrans
            // 
            this.PlayersImageNoTrans.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PlayersImageNoTrans.ImageStream")));
            this.PlayersImageNoTrans.TransparentColor = System.Drawing.Color.Transparent;
            this.PlayersImageNoTrans.Images.SetKeyName(0, "Bluray.png");
            this.PlayersImageNoTrans.Images.SetKeyName(1, "DVD.png");
            this.PlayersImageNoTrans.Images.SetKeyName(2, "video.png");
            this.PlayersImageNoTrans.Images.SetKeyName(3, "web.png");
            this.PlayersImageNoTrans.Images.SetKeyName(4, "HDDVD.png");
            // 
            // LabelArgsMediaPlayer
            // 
            this.LabelArgsMediaPlayer.AutoSize = true;
            this.LabelArgsMediaPlayer.Location = new System.Drawing.Point(17, 203);
            this.LabelArgsMediaPlayer.Name = "LabelArgsMediaPlayer";
            this.LabelArgsMediaPlayer.Size = new System.Drawing.Size(72, 16);
            this.LabelArgsMediaPlayer.TabIndex = 2;
            this.LabelArgsMediaPlayer.Text = "Arguments";
            // 
            // BtSelectExecVideoNoTrans
            // 
            this.BtSelectExecVideoNoTrans.Image = ((System.Drawing.Image)(resources.GetObject("BtSelectExecVideoNoTrans.Image")));
            this.BtSelectExecVideoNoTrans.Location = new System.Drawing.Point(565, 151);
            this.BtSelectExecVideoNoTrans.Name = "BtSelectExecVideoNoTrans";
            this.BtSelectExecVideoNoTrans.Size = new System.Drawing.Size(32, 32);
            this.BtSelectExecVideoNoTrans.TabIndex = 1;
            this.BtSelectExecVideoNoTrans.UseVisualStyleBackColor = true;
            this.BtSelectExecVideoNoTrans.Click += new System.EventHandler(this.BtSelectVideoExec_Click);
            // 
            // PanelVideoNoTrans
            // 
            this.PanelVideoNoTrans.AutoScroll = true;
            this.PanelVideoNoTrans.Controls.Add(this.LabelVideoSelected);
            this.PanelVideoNoTrans.Location = new System.Drawing.Point(20, 149);
            this.PanelVideoNoTrans.Name = "PanelVideoNoTrans";
            this.PanelVideoNoTrans.Size = new System.Drawing.Size(539, 38);
            this.PanelVideoNoTrans.TabIndex = 0;
            // 
            // LabelVideoSelected
            // 
            this.LabelVideoSelected.AutoSize = true;
            this.LabelVideoSelected.Location = new System.Drawing.Point(12, 13);
            this.LabelVideoSelected.Name = "LabelVideoSelected";
            this.LabelVideoSelected.Size = new System.Drawing.Size(0, 16);
            this.LabelVideoSelected.TabIndex = 0;
            // 
            // TabISO
            // 
            this.TabISO.Controls.Add(this.groupVirtualDrive);
            this.TabISO.Location = new System.Drawing.Point(4, 25);
            this.TabISO.Name = "TabISO";
            this.TabISO.Size = new System.Drawing.Size(744, 479);
            this.TabISO.TabIndex = 3;
            this.TabISO.Text = "Lecteur virtuel";
            this.TabISO.UseVisualStyleBackColor = true;
            // 
            // groupVirtualDrive
            // 
            this.groupVirtualDrive.Controls.Add(this.BtDeleteVirtualDrive);
            this.groupVirtualDrive.Controls.Add(this.cmbVirtualDriveSelectedNoTrans);
            this.groupVirtualDrive.Controls.Add(this.LabelVirtualDrive);
            this.groupVirtualDrive.Controls.Add(this.CmbDriveIndexNoTrans);
            this.groupVirtualDrive.Controls.Add(this.LabelDriveIndex);
            this.groupVirtualDrive.Controls.Add(this.LabelVirtualDriveAppNameNoTrans);
            this.groupVirtualDrive.Controls.Add(this.LabelVirtualDriveApplication);
            this.groupVirtualDrive.Controls.Add(this.UnmountVirtualDriveNoTrans);
            this.groupVirtualDrive.Controls.Add(this.LabelUnmount);
            this.groupVirtualDrive.Controls.Add(this.MountVirtualDriveNoTrans);
            this.groupVirtualDrive.Controls.Add(this.LabelMount);
            this.groupVirtualDrive.Controls.Add(this.BtSelectExecVirtualDriveNoTrans);
            this.groupVirtualDrive.Controls.Add(this.PanelVirtualDriveNoTrans);
            this.groupVirtualDrive.Location = new System.Drawing.Point(10, 16);
            this.groupVirtualDrive.Name = "groupVirtualDrive";
            this.groupVirtualDrive.Size = new System.Drawing.Size(725, 229);
            this.groupVirtualDrive.TabIndex = 1;
            this.groupVirtualDrive.TabStop = false;
            this.groupVirtualDrive.Text = "Application";
            this.groupVirtualDrive.Enter += new System.EventHandler(this.groupVirtualDrive_Enter);
            // 
            // BtDeleteVirtualDrive
            // 
            this.BtDeleteVirtualDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtDeleteVirtualDrive.Location = new System.Drawing.Point(640, 181);
            this.BtDeleteVirtualDrive.Name = "BtDeleteVirtualDrive";
            this.BtDeleteVirtualDrive.Size = new System.Drawing.Size(79, 32);
            this.BtDeleteVirtualDrive.TabIndex = 22;
            this.BtDeleteVirtualDrive.Text = "Supprimer";
            this.BtDeleteVirtualDrive.UseVisualStyleBackColor = true;
            this.BtDeleteVirtualDrive.Click += new System.EventHandler(this.BtDeleteVirtualDrive_Click);
            // 
            // cmbVirtualDriveSelectedNoTrans
            // 
            this.cmbVirtualDriveSelectedNoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVirtualDriveSelectedNoTrans.FormattingEnabled = true;
            this.cmbVirtualDriveSelectedNoTrans.Location = new System.Drawing.Point(140, 129);
            this.cmbVirtualDriveSelectedNoTrans.Name = "cmbVirtualDriveSelectedNoTrans";
            this.cmbVirtualDriveSelectedNoTrans.Size = new System.Drawing.Size(47, 24);
            this.cmbVirtualDriveSelectedNoTrans.TabIndex = 11;
            // 
            // LabelVirtualDrive
            // 
            this.LabelVirtualDrive.AutoSize = true;
            this.LabelVirtualDrive.Location = new System.Drawing.Point(27, 132);
            this.LabelVirtualDrive.Name = "LabelVirtualDrive";
            this.LabelVirtualDrive.Size = new System.Drawing.Size(96, 16);
            this.LabelVirtualDrive.TabIndex = 10;
            this.LabelVirtualDrive.Text = "Lecteur virtuel :";
            // 
            // CmbDriveIndexNoTrans
            // 
            this.CmbDriveIndexNoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDriveIndexNoTrans.FormattingEnabled = true;
            this.CmbDriveIndexNoTrans.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.CmbDriveIndexNoTrans.Location = new System.Drawing.Point(140, 99);
            this.CmbDriveIndexNoTrans.Name = "CmbDriveIndexNoTrans";
            this.CmbDriveIndexNoTrans.Size = new System.Drawing.Size(47, 24);
            this.CmbDriveIndexNoTrans.TabIndex = 9;
            this.CmbDriveIndexNoTrans.SelectedIndexChanged += new System.EventHandler(this.CmbDriveIndexNoTrans_SelectedIndexChanged);
            // 
            // LabelDriveIndex
            // 
            this.LabelDriveIndex.AutoSize = true;
            this.LabelDriveIndex.Location = new System.Drawing.Point(27, 102);
            this.LabelDriveIndex.Name = "LabelDriveIndex";
            this.LabelDriveIndex.Size = new System.Drawing.Size(107, 16);
            this.LabelDriveIndex.TabIndex = 8;
            this.LabelDriveIndex.Text = "Index du lecteur :";
            // 
            // LabelVirtualDriveAppNameNoTrans
            // 
            this.LabelVirtualDriveAppNameNoTrans.AutoSize = true;
            this.LabelVirtualDriveAppNameNoTrans.Location = new System.Drawing.Point(114, 60);
            this.LabelVirtualDriveAppNameNoTrans.Name = "LabelVirtualDriveAppNameNoTrans";
            this.LabelVirtualDriveAppNameNoTrans.Size = new System.Drawing.Size(0, 16);
            this.LabelVirtualDriveAppNameNoTrans.TabIndex = 7;
            // 
            // LabelVirtualDriveApplication
            // 
            this.LabelVirtualDriveApplication.AutoSize = true;
            this.LabelVirtualDriveApplication.Location = new System.Drawing.Point(27, 60);
            this.LabelVirtualDriveApplication.Name = "LabelVirtualDriveApplication";
            this.LabelVirtualDriveApplication.Size = new System.Drawing.Size(81, 16);
            this.LabelVirtualDriveApplication.TabIndex = 6;
            this.LabelVirtualDriveApplication.Text = "Application :";
            // 
            // UnmountVirtualDriveNoTrans
            // 
            this.UnmountVirtualDriveNoTrans.Location = new System.Drawing.Point(422, 191);
            this.UnmountVirtualDriveNoTrans.Name = "UnmountVirtualDriveNoTrans";
            this.UnmountVirtualDriveNoTrans.ReadOnly = true;
            this.UnmountVirtualDriveNoTrans.Size = new System.Drawing.Size(170, 22);
            this.UnmountVirtualDriveNoTrans.TabIndex = 5;
            // 
            // LabelUnmount
            // 
            this.LabelUnmount.AutoSize = true;
            this.LabelUnmount.Location = new System.Drawing.Point(419, 175);
            this.LabelUnmount.Name = "LabelUnmount";
            this.LabelUnmount.Size = new System.Drawing.Size(179, 16);
            this.LabelUnmount.TabIndex = 4;
            this.LabelUnmount.Text = "Démontage du disque virtuel";
            // 
            // MountVirtualDriveNoTrans
            // 
            this.MountVirtualDriveNoTrans.Location = new System.Drawing.Point(30, 191);
            this.MountVirtualDriveNoTrans.Name = "MountVirtualDriveNoTrans";
            this.MountVirtualDriveNoTrans.ReadOnly = true;
            this.MountVirtualDriveNoTrans.Size = new System.Drawing.Size(158, 22);
            this.MountVirtualDriveNoTrans.TabIndex = 3;
            // 
            // LabelMount
            // 
            this.LabelMount.AutoSize = true;
            this.LabelMount.Location = new System.Drawing.Point(27, 175);
            this.LabelMount.Name = "LabelMount";
            this.LabelMount.Size = new System.Drawing.Size(161, 16);
            this.LabelMount.TabIndex = 2;
            this.LabelMount.Text = "Montage du disque virtuel";
            // 
            // BtSelectExecVirtualDriveNoTrans
            // 
            this.BtSelectExecVirtualDriveNoTrans.Image = global::AutoFrequency.Settings.Properties.Resources.Search;
            this.BtSelectExecVirtualDriveNoTrans.Location = new System.Drawing.Point(560, 21);
            this.BtSelectExecVirtualDriveNoTrans.Name = "BtSelectExecVirtualDriveNoTrans";
            this.BtSelectExecVirtualDriveNoTrans.Size = new System.Drawing.Size(32, 32);
            this.BtSelectExecVirtualDriveNoTrans.TabIndex = 1;
            this.BtSelectExecVirtualDriveNoTrans.UseVisualStyleBackColor = true;
            this.BtSelectExecVirtualDriveNoTrans.Click += new System.EventHandler(this.BtSelectExecVirtualDriveNoTrans_Click);
            // 
            // PanelVirtualDriveNoTrans
            // 
            this.PanelVirtualDriveNoTrans.AutoScroll = true;
            this.PanelVirtualDriveNoTrans.Controls.Add(this.LabelVirtualDriveSelected);
            this.PanelVirtualDriveNoTrans.Location = new System.Drawing.Point(15, 19);
            this.PanelVirtualDriveNoTrans.Name = "PanelVirtualDriveNoTrans";
            this.PanelVirtualDriveNoTrans.Size = new System.Drawing.Size(539, 38);
            this.PanelVirtualDriveNoTrans.TabIndex = 0;
            // 
            // LabelVirtualDriveSelected
            // 
            this.LabelVirtualDriveSelected.AutoSize = true;
            this.LabelVirtualDriveSelected.Location = new System.Drawing.Point(12, 13);
            this.LabelVirtualDriveSelected.Name = "LabelVirtualDriveSelected";
            this.LabelVirtualDriveSelected.Size = new System.Drawing.Size(0, 16);
            this.LabelVirtualDriveSelected.TabIndex = 0;
            // 
            // TabProfiles
            // 
            this.TabProfiles.Controls.Add(this.pnlAutoLoadNoTrans);
            this.TabProfiles.Controls.Add(this.Line2NoTrans);
            this.TabProfiles.Controls.Add(this.Line1NoTrans);
            this.TabProfiles.Controls.Add(this.BtRenameProfile);
            this.TabProfiles.Controls.Add(this.TxtProfileNewNameNoTrans);
            this.TabProfiles.Controls.Add(this.lblRenameProfile);
            this.TabProfiles.Controls.Add(this.BtDeleteProfile);
            this.TabProfiles.Controls.Add(this.BtCreateProfile);
            this.TabProfiles.Controls.Add(this.CheckCopyFromProfile);
            this.TabProfiles.Controls.Add(this.TxtCreateProfileNoTrans);
            this.TabProfiles.Controls.Add(this.lblCreateProfile);
            this.TabProfiles.Location = new System.Drawing.Point(4, 25);
            this.TabProfiles.Name = "TabProfiles";
            this.TabProfiles.Size = new System.Drawing.Size(744, 479);
            this.TabProfiles.TabIndex = 5;
            this.TabProfiles.Text = "Profils";
            this.TabProfiles.UseVisualStyleBackColor = true;
            // 
            // pnlAutoLoadNoTrans
            // 
            this.pnlAutoLoadNoTrans.Controls.Add(this.LblAutoLoadProfile);
            this.pnlAutoLoadNoTrans.Controls.Add(this.LblAutoLoadResolutionXNoTrans);
            this.pnlAutoLoadNoTrans.Controls.Add(this.LabelDisplayChoice2);
            this.pnlAutoLoadNoTrans.Controls.Add(this.TxtAutoLoadWidthScreenNoTrans);
            this.pnlAutoLoadNoTrans.Controls.Add(this.ComboBoxDisplayChoice2NoTrans);
            this.pnlAutoLoadNoTrans.Controls.Add(this.TxtAutoLoadHeightScreenNoTrans);
            this.pnlAutoLoadNoTrans.Controls.Add(this.checkAutoLoadResolution);
            this.pnlAutoLoadNoTrans.Location = new System.Drawing.Point(8, 156);
            this.pnlAutoLoadNoTrans.Name = "pnlAutoLoadNoTrans";
            this.pnlAutoLoadNoTrans.Size = new System.Drawing.Size(733, 320);
            this.pnlAutoLoadNoTrans.TabIndex = 37;
            // 
            // LblAutoLoadProfile
            // 
            this.LblAutoLoadProfile.AutoSize = true;
            this.LblAutoLoadProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAutoLoadProfile.Location = new System.Drawing.Point(13, 14);
            this.LblAutoLoadProfile.Name = "LblAutoLoadProfile";
            this.LblAutoLoadProfile.Size = new System.Drawing.Size(219, 16);
            this.LblAutoLoadProfile.TabIndex = 32;
            this.LblAutoLoadProfile.Text = "Chargment automatique du profil si :";
            // 
            // LblAutoLoadResolutionXNoTrans
            // 
            this.LblAutoLoadResolutionXNoTrans.AutoSize = true;
            this.LblAutoLoadResolutionXNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAutoLoadResolutionXNoTrans.Location = new System.Drawing.Point(72, 136);
            this.LblAutoLoadResolutionXNoTrans.Name = "LblAutoLoadResolutionXNoTrans";
            this.LblAutoLoadResolutionXNoTrans.Size = new System.Drawing.Size(16, 16);
            this.LblAutoLoadResolutionXNoTrans.TabIndex = 36;
            this.LblAutoLoadResolutionXNoTrans.Text = "X";
            // 
            // LabelDisplayChoice2
            // 
            this.LabelDisplayChoice2.AutoSize = true;
            this.LabelDisplayChoice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelDisplayChoice2.Location = new System.Drawing.Point(13, 46);
            this.LabelDisplayChoice2.Name = "LabelDisplayChoice2";
            this.LabelDisplayChoice2.Size = new System.Drawing.Size(43, 16);
            this.LabelDisplayChoice2.TabIndex = 31;
            this.LabelDisplayChoice2.Text = "Ecran";
            // 
            // TxtAutoLoadWidthScreenNoTrans
            // 
            this.TxtAutoLoadWidthScreenNoTrans.Location = new System.Drawing.Point(16, 133);
            this.TxtAutoLoadWidthScreenNoTrans.Name = "TxtAutoLoadWidthScreenNoTrans";
            this.TxtAutoLoadWidthScreenNoTrans.Size = new System.Drawing.Size(50, 22);
            this.TxtAutoLoadWidthScreenNoTrans.TabIndex = 35;
            // 
            // ComboBoxDisplayChoice2NoTrans
            // 
            this.ComboBoxDisplayChoice2NoTrans.DropDownHeight = 400;
            this.ComboBoxDisplayChoice2NoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDisplayChoice2NoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxDisplayChoice2NoTrans.FormattingEnabled = true;
            this.ComboBoxDisplayChoice2NoTrans.IntegralHeight = false;
            this.ComboBoxDisplayChoice2NoTrans.Location = new System.Drawing.Point(16, 62);
            this.ComboBoxDisplayChoice2NoTrans.Name = "ComboBoxDisplayChoice2NoTrans";
            this.ComboBoxDisplayChoice2NoTrans.Size = new System.Drawing.Size(256, 24);
            this.ComboBoxDisplayChoice2NoTrans.TabIndex = 30;
            // 
            // TxtAutoLoadHeightScreenNoTrans
            // 
            this.TxtAutoLoadHeightScreenNoTrans.Location = new System.Drawing.Point(94, 133);
            this.TxtAutoLoadHeightScreenNoTrans.Name = "TxtAutoLoadHeightScreenNoTrans";
            this.TxtAutoLoadHeightScreenNoTrans.Size = new System.Drawing.Size(50, 22);
            this.TxtAutoLoadHeightScreenNoTrans.TabIndex = 34;
            // 
            // checkAutoLoadResolution
            // 
            this.checkAutoLoadResolution.AutoSize = true;
            this.checkAutoLoadResolution.Location = new System.Drawing.Point(16, 107);
            this.checkAutoLoadResolution.Name = "checkAutoLoadResolution";
            this.checkAutoLoadResolution.Size = new System.Drawing.Size(192, 20);
            this.checkAutoLoadResolution.TabIndex = 33;
            this.checkAutoLoadResolution.Text = "La résolution de l'écran est :";
            this.checkAutoLoadResolution.UseVisualStyleBackColor = true;
            // 
            // Line2NoTrans
            // 
            this.Line2NoTrans.Image = ((System.Drawing.Image)(resources.GetObject("Line2NoTrans.Image")));
            this.Line2NoTrans.Location = new System.Drawing.Point(122, 145);
            this.Line2NoTrans.Name = "Line2NoTrans";
            this.Line2NoTrans.Size = new System.Drawing.Size(500, 5);
            this.Line2NoTrans.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Line2NoTrans.TabIndex = 28;
            this.Line2NoTrans.TabStop = false;
            // 
            // Line1NoTrans
            // 
            this.Line1NoTrans.Image = ((System.Drawing.Image)(resources.GetObject("Line1NoTrans.Image")));
            this.Line1NoTrans.Location = new System.Drawing.Point(122, 88);
            this.Line1NoTrans.Name = "Line1NoTrans";
            this.Line1NoTrans.Size = new System.Drawing.Size(500, 5);
            this.Line1NoTrans.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Line1NoTrans.TabIndex = 27;
            this.Line1NoTrans.TabStop = false;
            // 
            // BtRenameProfile
            // 
            this.BtRenameProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtRenameProfile.Location = new System.Drawing.Point(427, 103);
            this.BtRenameProfile.Name = "BtRenameProfile";
            this.BtRenameProfile.Size = new System.Drawing.Size(79, 32);
            this.BtRenameProfile.TabIndex = 26;
            this.BtRenameProfile.Text = "Appliquer";
            this.BtRenameProfile.UseVisualStyleBackColor = true;
            this.BtRenameProfile.Click += new System.EventHandler(this.BtRenameProfile_Click);
            // 
            // TxtProfileNewNameNoTrans
            // 
            this.TxtProfileNewNameNoTrans.Location = new System.Drawing.Point(236, 108);
            this.TxtProfileNewNameNoTrans.Name = "TxtProfileNewNameNoTrans";
            this.TxtProfileNewNameNoTrans.Size = new System.Drawing.Size(162, 22);
            this.TxtProfileNewNameNoTrans.TabIndex = 25;
            // 
            // lblRenameProfile
            // 
            this.lblRenameProfile.AutoSize = true;
            this.lblRenameProfile.Location = new System.Drawing.Point(17, 111);
            this.lblRenameProfile.Name = "lblRenameProfile";
            this.lblRenameProfile.Size = new System.Drawing.Size(213, 16);
            this.lblRenameProfile.TabIndex = 24;
            this.lblRenameProfile.Text = "Nouveau nom pour le profil actuel :";
            // 
            // BtDeleteProfile
            // 
            this.BtDeleteProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtDeleteProfile.Location = new System.Drawing.Point(523, 19);
            this.BtDeleteProfile.Name = "BtDeleteProfile";
            this.BtDeleteProfile.Size = new System.Drawing.Size(79, 32);
            this.BtDeleteProfile.TabIndex = 23;
            this.BtDeleteProfile.Text = "Supprimer";
            this.BtDeleteProfile.UseVisualStyleBackColor = true;
            this.BtDeleteProfile.Click += new System.EventHandler(this.BtDeleteProfile_Click);
            // 
            // BtCreateProfile
            // 
            this.BtCreateProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtCreateProfile.Location = new System.Drawing.Point(427, 19);
            this.BtCreateProfile.Name = "BtCreateProfile";
            this.BtCreateProfile.Size = new System.Drawing.Size(79, 32);
            this.BtCreateProfile.TabIndex = 22;
            this.BtCreateProfile.Text = "Créer";
            this.BtCreateProfile.UseVisualStyleBackColor = true;
            this.BtCreateProfile.Click += new System.EventHandler(this.BtCreateProfile_Click);
            // 
            // CheckCopyFromProfile
            // 
            this.CheckCopyFromProfile.AutoSize = true;
            this.CheckCopyFromProfile.Location = new System.Drawing.Point(20, 52);
            this.CheckCopyFromProfile.Name = "CheckCopyFromProfile";
            this.CheckCopyFromProfile.Size = new System.Drawing.Size(233, 20);
            this.CheckCopyFromProfile.TabIndex = 9;
            this.CheckCopyFromProfile.Text = "Copier les données du profil actuel";
            this.CheckCopyFromProfile.UseVisualStyleBackColor = true;
            // 
            // TxtCreateProfileNoTrans
            // 
            this.TxtCreateProfileNoTrans.Location = new System.Drawing.Point(236, 24);
            this.TxtCreateProfileNoTrans.Name = "TxtCreateProfileNoTrans";
            this.TxtCreateProfileNoTrans.Size = new System.Drawing.Size(162, 22);
            this.TxtCreateProfileNoTrans.TabIndex = 8;
            // 
            // lblCreateProfile
            // 
            this.lblCreateProfile.AutoSize = true;
            this.lblCreateProfile.Location = new System.Drawing.Point(17, 27);
            this.lblCreateProfile.Name = "lblCreateProfile";
            this.lblCreateProfile.Size = new System.Drawing.Size(151, 16);
            this.lblCreateProfile.TabIndex = 7;
            this.lblCreateProfile.Text = "Créer un nouveau profil :";
            // 
            // TabWindowsIntegration
            // 
            this.TabWindowsIntegration.Controls.Add(this.groupAutoPlayBD);
            this.TabWindowsIntegration.Controls.Add(this.GroupContextMenuProfile);
            this.TabWindowsIntegration.Controls.Add(this.groupeContextMenuDVDBD);
            this.TabWindowsIntegration.Controls.Add(this.groupAutoPlayDVD);
            this.TabWindowsIntegration.Controls.Add(this.GroupFileAssociation);
            this.TabWindowsIntegration.Location = new System.Drawing.Point(4, 25);
            this.TabWindowsIntegration.Name = "TabWindowsIntegration";
            this.TabWindowsIntegration.Size = new System.Drawing.Size(744, 479);
            this.TabWindowsIntegration.TabIndex = 6;
            this.TabWindowsIntegration.Text = "Intégration windows";
            this.TabWindowsIntegration.UseVisualStyleBackColor = true;
            // 
            // groupAutoPlayBD
            // 
            this.groupAutoPlayBD.Controls.Add(this.btUninstallAutoplayBD);
            this.groupAutoPlayBD.Controls.Add(this.btAutoplayBD);
            this.groupAutoPlayBD.Location = new System.Drawing.Point(492, 87);
            this.groupAutoPlayBD.Name = "groupAutoPlayBD";
            this.groupAutoPlayBD.Size = new System.Drawing.Size(243, 70);
            this.groupAutoPlayBD.TabIndex = 2;
            this.groupAutoPlayBD.TabStop = false;
            this.groupAutoPlayBD.Text = "Lecture automatique Bluray";
            // 
            // btUninstallAutoplayBD
            // 
            this.btUninstallAutoplayBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btUninstallAutoplayBD.Location = new System.Drawing.Point(158, 22);
            this.btUninstallAutoplayBD.Name = "btUninstallAutoplayBD";
            this.btUninstallAutoplayBD.Size = new System.Drawing.Size(79, 32);
            this.btUninstallAutoplayBD.TabIndex = 1;
            this.btUninstallAutoplayBD.Text = "Supprimer";
            this.btUninstallAutoplayBD.UseVisualStyleBackColor = true;
            this.btUninstallAutoplayBD.Click += new System.EventHandler(this.btUninstallAutoplayBD_Click);
            // 
            // btAutoplayBD
            // 
            this.btAutoplayBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAutoplayBD.Location = new System.Drawing.Point(6, 21);
            this.btAutoplayBD.Name = "btAutoplayBD";
            this.btAutoplayBD.Size = new System.Drawing.Size(79, 32);
            this.btAutoplayBD.TabIndex = 0;
            this.btAutoplayBD.Text = "Installer";
            this.btAutoplayBD.UseVisualStyleBackColor = true;
            this.btAutoplayBD.Click += new System.EventHandler(this.btAutoplayBD_Click);
            // 
            // GroupContextMenuProfile
            // 
            this.GroupContextMenuProfile.Controls.Add(this.BtUninstallConextProfile);
            this.GroupContextMenuProfile.Controls.Add(this.LblProfileForExtensions);
            this.GroupContextMenuProfile.Controls.Add(this.LblExtensions);
            this.GroupContextMenuProfile.Controls.Add(this.CheckListProfilesNoTrans);
            this.GroupContextMenuProfile.Controls.Add(this.BtConextProfile);
            this.GroupContextMenuProfile.Controls.Add(this.CheckListContextMenuProfilNoTrans);
            this.GroupContextMenuProfile.Location = new System.Drawing.Point(10, 239);
            this.GroupContextMenuProfile.Name = "GroupContextMenuProfile";
            this.GroupContextMenuProfile.Size = new System.Drawing.Size(725, 162);
            this.GroupContextMenuProfile.TabIndex = 4;
            this.GroupContextMenuProfile.TabStop = false;
            this.GroupContextMenuProfile.Text = "Menu contextuel / profiles";
            // 
            // BtUninstallConextProfile
            // 
            this.BtUninstallConextProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtUninstallConextProfile.Location = new System.Drawing.Point(416, 79);
            this.BtUninstallConextProfile.Name = "BtUninstallConextProfile";
            this.BtUninstallConextProfile.Size = new System.Drawing.Size(79, 32);
            this.BtUninstallConextProfile.TabIndex = 3;
            this.BtUninstallConextProfile.Text = "Supprimer";
            this.BtUninstallConextProfile.UseVisualStyleBackColor = true;
            this.BtUninstallConextProfile.Click += new System.EventHandler(this.BtUninstallConextProfile_Click);
            // 
            // LblProfileForExtensions
            // 
            this.LblProfileForExtensions.AutoSize = true;
            this.LblProfileForExtensions.Location = new System.Drawing.Point(162, 22);
            this.LblProfileForExtensions.Name = "LblProfileForExtensions";
            this.LblProfileForExtensions.Size = new System.Drawing.Size(108, 16);
            this.LblProfileForExtensions.TabIndex = 4;
            this.LblProfileForExtensions.Text = "Profiles à ajouter";
            // 
            // LblExtensions
            // 
            this.LblExtensions.AutoSize = true;
            this.LblExtensions.Location = new System.Drawing.Point(6, 22);
            this.LblExtensions.Name = "LblExtensions";
            this.LblExtensions.Size = new System.Drawing.Size(73, 16);
            this.LblExtensions.TabIndex = 3;
            this.LblExtensions.Text = "Extensions";
            // 
            // CheckListProfilesNoTrans
            // 
            this.CheckListProfilesNoTrans.CheckOnClick = true;
            this.CheckListProfilesNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckListProfilesNoTrans.FormattingEnabled = true;
            this.CheckListProfilesNoTrans.Location = new System.Drawing.Point(163, 41);
            this.CheckListProfilesNoTrans.Name = "CheckListProfilesNoTrans";
            this.CheckListProfilesNoTrans.Size = new System.Drawing.Size(247, 109);
            this.CheckListProfilesNoTrans.TabIndex = 1;
            // 
            // BtConextProfile
            // 
            this.BtConextProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtConextProfile.Location = new System.Drawing.Point(416, 41);
            this.BtConextProfile.Name = "BtConextProfile";
            this.BtConextProfile.Size = new System.Drawing.Size(79, 32);
            this.BtConextProfile.TabIndex = 2;
            this.BtConextProfile.Text = "Installer";
            this.BtConextProfile.UseVisualStyleBackColor = true;
            this.BtConextProfile.Click += new System.EventHandler(this.BtConextProfile_Click);
            // 
            // CheckListContextMenuProfilNoTrans
            // 
            this.CheckListContextMenuProfilNoTrans.CheckOnClick = true;
            this.CheckListContextMenuProfilNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckListContextMenuProfilNoTrans.FormattingEnabled = true;
            this.CheckListContextMenuProfilNoTrans.Items.AddRange(new object[] {
            ".avi",
            ".divx",
            ".img",
            ".iso",
            ".m2ts",
            ".mkv",
            ".mov",
            ".mp4",
            ".mpg",
            ".mpeg",
            ".ts",
            ".wmv",
            "DVD"});
            this.CheckListContextMenuProfilNoTrans.Location = new System.Drawing.Point(6, 41);
            this.CheckListContextMenuProfilNoTrans.Name = "CheckListContextMenuProfilNoTrans";
            this.CheckListContextMenuProfilNoTrans.Size = new System.Drawing.Size(148, 109);
            this.CheckListContextMenuProfilNoTrans.TabIndex = 0;
            // 
            // groupeContextMenuDVDBD
            // 
            this.groupeContextMenuDVDBD.Controls.Add(this.BtUninstallContextDVDBD);
            this.groupeContextMenuDVDBD.Controls.Add(this.BtInstallContextDVDBD);
            this.groupeContextMenuDVDBD.Location = new System.Drawing.Point(492, 163);
            this.groupeContextMenuDVDBD.Name = "groupeContextMenuDVDBD";
            this.groupeContextMenuDVDBD.Size = new System.Drawing.Size(243, 70);
            this.groupeContextMenuDVDBD.TabIndex = 3;
            this.groupeContextMenuDVDBD.TabStop = false;
            this.groupeContextMenuDVDBD.Text = "Menu contextuel DVD / Bluray";
            // 
            // BtUninstallContextDVDBD
            // 
            this.BtUninstallContextDVDBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtUninstallContextDVDBD.Location = new System.Drawing.Point(158, 21);
            this.BtUninstallContextDVDBD.Name = "BtUninstallContextDVDBD";
            this.BtUninstallContextDVDBD.Size = new System.Drawing.Size(79, 32);
            this.BtUninstallContextDVDBD.TabIndex = 1;
            this.BtUninstallContextDVDBD.Text = "Supprimer";
            this.BtUninstallContextDVDBD.UseVisualStyleBackColor = true;
            this.BtUninstallContextDVDBD.Click += new System.EventHandler(this.BtUninstallContextDVDBD_Click);
            // 
            // BtInstallContextDVDBD
            // 
            this.BtInstallContextDVDBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtInstallContextDVDBD.Location = new System.Drawing.Point(6, 21);
            this.BtInstallContextDVDBD.Name = "BtInstallContextDVDBD";
            this.BtInstallContextDVDBD.Size = new System.Drawing.Size(79, 32);
            this.BtInstallContextDVDBD.TabIndex = 0;
            this.BtInstallContextDVDBD.Text = "Installer";
            this.BtInstallContextDVDBD.UseVisualStyleBackColor = true;
            this.BtInstallContextDVDBD.Click += new System.EventHandler(this.BtInstallContextDVDBD_Click);
            // 
            // groupAutoPlayDVD
            // 
            this.groupAutoPlayDVD.Controls.Add(this.btUninstallAutoPlayDVD);
            this.groupAutoPlayDVD.Controls.Add(this.btAutoPlayDVD);
            this.groupAutoPlayDVD.Location = new System.Drawing.Point(492, 11);
            this.groupAutoPlayDVD.Name = "groupAutoPlayDVD";
            this.groupAutoPlayDVD.Size = new System.Drawing.Size(243, 70);
            this.groupAutoPlayDVD.TabIndex = 1;
            this.groupAutoPlayDVD.TabStop = false;
            this.groupAutoPlayDVD.Text = "Lecture automatique DVD";
            // 
            // btUninstallAutoPlayDVD
            // 
            this.btUninstallAutoPlayDVD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btUninstallAutoPlayDVD.Location = new System.Drawing.Point(158, 21);
            this.btUninstallAutoPlayDVD.Name = "btUninstallAutoPlayDVD";
            this.btUninstallAutoPlayDVD.Size = new System.Drawing.Size(79, 32);
            this.btUninstallAutoPlayDVD.TabIndex = 1;
            this.btUninstallAutoPlayDVD.Text = "Supprimer";
            this.btUninstallAutoPlayDVD.UseVisualStyleBackColor = true;
            this.btUninstallAutoPlayDVD.Click += new System.EventHandler(this.btUninstallAutoPlayDVD_Click);
            // 
            // btAutoPlayDVD
            // 
            this.btAutoPlayDVD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAutoPlayDVD.Location = new System.Drawing.Point(6, 21);
            this.btAutoPlayDVD.Name = "btAutoPlayDVD";
            this.btAutoPlayDVD.Size = new System.Drawing.Size(79, 32);
            this.btAutoPlayDVD.TabIndex = 0;
            this.btAutoPlayDVD.Text = "Installer";
            this.btAutoPlayDVD.UseVisualStyleBackColor = true;
            this.btAutoPlayDVD.Click += new System.EventHandler(this.btAutoPlayDVD_Click);
            // 
            // GroupFileAssociation
            // 
            this.GroupFileAssociation.Controls.Add(this.BtAssociate);
            this.GroupFileAssociation.Controls.Add(this.CheckListAssociationNoTrans);
            this.GroupFileAssociation.Location = new System.Drawing.Point(10, 11);
            this.GroupFileAssociation.Name = "GroupFileAssociation";
            this.GroupFileAssociation.Size = new System.Drawing.Size(477, 222);
            this.GroupFileAssociation.TabIndex = 0;
            this.GroupFileAssociation.TabStop = false;
            this.GroupFileAssociation.Text = "Association de fichiers";
            // 
            // BtAssociate
            // 
            this.BtAssociate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtAssociate.Location = new System.Drawing.Point(160, 21);
            this.BtAssociate.Name = "BtAssociate";
            this.BtAssociate.Size = new System.Drawing.Size(79, 32);
            this.BtAssociate.TabIndex = 1;
            this.BtAssociate.Text = "Associer";
            this.BtAssociate.UseVisualStyleBackColor = true;
            this.BtAssociate.Click += new System.EventHandler(this.BtAssociate_Click);
            // 
            // CheckListAssociationNoTrans
            // 
            this.CheckListAssociationNoTrans.CheckOnClick = true;
            this.CheckListAssociationNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckListAssociationNoTrans.FormattingEnabled = true;
            this.CheckListAssociationNoTrans.Items.AddRange(new object[] {
            ".avi",
            ".divx",
            ".img",
            ".iso",
            ".m2ts",
            ".mkv",
            ".mov",
            ".mp4",
            ".mpg",
            ".mpeg",
            ".ts",
            ".wmv"});
            this.CheckListAssociationNoTrans.Location = new System.Drawing.Point(6, 21);
            this.CheckListAssociationNoTrans.Name = "CheckListAssociationNoTrans";
            this.CheckListAssociationNoTrans.Size = new System.Drawing.Size(148, 109);
            this.CheckListAssociationNoTrans.TabIndex = 0;
            // 
            // TabParameters
            // 
            this.TabParameters.Controls.Add(this.chkSendIndexBDMV);
            this.TabParameters.Controls.Add(this.checkPopupWindows);
            this.TabParameters.Controls.Add(this.PnlDebugNoTrans);
            this.TabParameters.Controls.Add(this.pictureBox1);
            this.TabParameters.Controls.Add(this.BtOpenDebugFolder);
            this.TabParameters.Controls.Add(this.checkAdvanceMethod);
            this.TabParameters.Controls.Add(this.CheckReturnFrequency);
            this.TabParameters.Controls.Add(this.CheckAutoUpdate);
            this.TabParameters.Controls.Add(this.CheckDebugMode);
            this.TabParameters.Location = new System.Drawing.Point(4, 25);
            this.TabParameters.Name = "TabParameters";
            this.TabParameters.Size = new System.Drawing.Size(744, 479);
            this.TabParameters.TabIndex = 2;
            this.TabParameters.Text = "Général";
            this.TabParameters.UseVisualStyleBackColor = true;
            // 
            // checkPopupWindows
            // 
            this.checkPopupWindows.AutoSize = true;
            this.checkPopupWindows.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkPopupWindows.Location = new System.Drawing.Point(18, 184);
            this.checkPopupWindows.Name = "checkPopupWindows";
            this.checkPopupWindows.Size = new System.Drawing.Size(327, 20);
            this.checkPopupWindows.TabIndex = 30;
            this.checkPopupWindows.Text = "Utiliser la fenêtre \"popup\" avant de lancer la vidéo.";
            this.checkPopupWindows.UseVisualStyleBackColor = true;
            // 
            // PnlDebugNoTrans
            // 
            this.PnlDebugNoTrans.AutoScroll = true;
            this.PnlDebugNoTrans.Controls.Add(this.LblDebugFolderNoTrans);
            this.PnlDebugNoTrans.Location = new System.Drawing.Point(3, 38);
            this.PnlDebugNoTrans.Name = "PnlDebugNoTrans";
            this.PnlDebugNoTrans.Size = new System.Drawing.Size(539, 38);
            this.PnlDebugNoTrans.TabIndex = 29;
            // 
            // LblDebugFolderNoTrans
            // 
            this.LblDebugFolderNoTrans.AutoSize = true;
            this.LblDebugFolderNoTrans.Location = new System.Drawing.Point(12, 13);
            this.LblDebugFolderNoTrans.Name = "LblDebugFolderNoTrans";
            this.LblDebugFolderNoTrans.Size = new System.Drawing.Size(0, 16);
            this.LblDebugFolderNoTrans.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(122, 82);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 5);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            // 
            // BtOpenDebugFolder
            // 
            this.BtOpenDebugFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtOpenDebugFolder.Location = new System.Drawing.Point(548, 43);
            this.BtOpenDebugFolder.Name = "BtOpenDebugFolder";
            this.BtOpenDebugFolder.Size = new System.Drawing.Size(79, 32);
            this.BtOpenDebugFolder.TabIndex = 21;
            this.BtOpenDebugFolder.Text = "Ouvrir";
            this.BtOpenDebugFolder.UseVisualStyleBackColor = true;
            this.BtOpenDebugFolder.Click += new System.EventHandler(this.BtOpenDebugFolder_Click);
            // 
            // checkAdvanceMethod
            // 
            this.checkAdvanceMethod.AutoSize = true;
            this.checkAdvanceMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkAdvanceMethod.Location = new System.Drawing.Point(19, 158);
            this.checkAdvanceMethod.Name = "checkAdvanceMethod";
            this.checkAdvanceMethod.Size = new System.Drawing.Size(396, 20);
            this.checkAdvanceMethod.TabIndex = 3;
            this.checkAdvanceMethod.Text = "Utiliser le changement de fréquence avancé (sous windows 7).";
            this.checkAdvanceMethod.UseVisualStyleBackColor = true;
            // 
            // CheckReturnFrequency
            // 
            this.CheckReturnFrequency.AutoSize = true;
            this.CheckReturnFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckReturnFrequency.Location = new System.Drawing.Point(19, 132);
            this.CheckReturnFrequency.Name = "CheckReturnFrequency";
            this.CheckReturnFrequency.Size = new System.Drawing.Size(393, 20);
            this.CheckReturnFrequency.TabIndex = 2;
            this.CheckReturnFrequency.Text = "Ne pas retourner à la fréquence d'origine à la fin  de la lecture.";
            this.CheckReturnFrequency.UseVisualStyleBackColor = true;
            // 
            // CheckAutoUpdate
            // 
            this.CheckAutoUpdate.AutoSize = true;
            this.CheckAutoUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckAutoUpdate.Location = new System.Drawing.Point(19, 106);
            this.CheckAutoUpdate.Name = "CheckAutoUpdate";
            this.CheckAutoUpdate.Size = new System.Drawing.Size(371, 20);
            this.CheckAutoUpdate.TabIndex = 1;
            this.CheckAutoUpdate.Text = "Vérifier s'il existe une version plus récente de l'application.";
            this.CheckAutoUpdate.UseVisualStyleBackColor = true;
            this.CheckAutoUpdate.CheckedChanged += new System.EventHandler(this.CheckAutoUpdate_CheckedChanged);
            // 
            // CheckDebugMode
            // 
            this.CheckDebugMode.AutoSize = true;
            this.CheckDebugMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckDebugMode.Location = new System.Drawing.Point(19, 17);
            this.CheckDebugMode.Name = "CheckDebugMode";
            this.CheckDebugMode.Size = new System.Drawing.Size(107, 20);
            this.CheckDebugMode.TabIndex = 0;
            this.CheckDebugMode.Text = "Mode débug.";
            this.CheckDebugMode.UseVisualStyleBackColor = true;
            this.CheckDebugMode.CheckedChanged += new System.EventHandler(this.CheckDebugMode_CheckedChanged);
            // 
            // TabAbout
            // 
            this.TabAbout.Controls.Add(this.AboutEmailNoTrans);
            this.TabAbout.Controls.Add(this.AboutLinkIconsNoTrans);
            this.TabAbout.Controls.Add(this.messagesList);
            this.TabAbout.Controls.Add(this.AboutDesignedBy);
            this.TabAbout.Controls.Add(this.AboutLinkMediaInfoNoTrans);
            this.TabAbout.Controls.Add(this.AboutUseMediaInfo);
            this.TabAbout.Controls.Add(this.AboutDevelopmentNameNoTrans);
            this.TabAbout.Controls.Add(this.ListTranslatorsNoTrans);
            this.TabAbout.Controls.Add(this.AboutTranslations);
            this.TabAbout.Controls.Add(this.AboutDevelopment);
            this.TabAbout.Controls.Add(this.AboutAppCopyrightNoTrans);
            this.TabAbout.Controls.Add(this.AboutAppNameNoTrans);
            this.TabAbout.Controls.Add(this.ProgramImageNoTrans);
            this.TabAbout.Location = new System.Drawing.Point(4, 25);
            this.TabAbout.Name = "TabAbout";
            this.TabAbout.Size = new System.Drawing.Size(744, 479);
            this.TabAbout.TabIndex = 4;
            this.TabAbout.Text = "A propos de";
            this.TabAbout.UseVisualStyleBackColor = true;
            // 
            // AboutEmailNoTrans
            // 
            this.AboutEmailNoTrans.AutoSize = true;
            this.AboutEmailNoTrans.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutEmailNoTrans.Location = new System.Drawing.Point(579, 456);
            this.AboutEmailNoTrans.Name = "AboutEmailNoTrans";
            this.AboutEmailNoTrans.Size = new System.Drawing.Size(161, 18);
            this.AboutEmailNoTrans.TabIndex = 12;
            this.AboutEmailNoTrans.Text = "team@mail.example";
            this.AboutEmailNoTrans.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutLinkIconsNoTrans
            // 
            this.AboutLinkIconsNoTrans.AutoSize = true;
            this.AboutLinkIconsNoTrans.Location = new System.Drawing.Point(190, 410);
            this.AboutLinkIconsNoTrans.Name = "AboutLinkIconsNoTrans";
            this.AboutLinkIconsNoTrans.Size = new System.Drawing.Size(177, 16);
            this.AboutLinkIconsNoTrans.TabIndex = 11;
            this.AboutLinkIconsNoTrans.TabStop = true;
            this.AboutLinkIconsNoTrans.Text = "http://icons.example/";
            this.AboutLinkIconsNoTrans.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AboutLinkMediaInfo_LinkClicked);
            // 
            // messagesList
            // 
            this.messagesList.FormattingEnabled = true;
            this.messagesList.ItemHeight = 16;
            this.messagesList.Items.AddRange(new object[] {
            "L'application sélectionnée n'est pas valide",
            "Sélection d'application",
            "Vous allez supprimer le profil {0}, voulez-vous continuer?",
            "seconde.",
            "secondes.",
            "secondes.",
            "seconde.",
            "Lire avec AutoFrequency"});
            this.messagesList.Location = new System.Drawing.Point(317, 249);
            this.messagesList.Name = "messagesList";
            this.messagesList.Size = new System.Drawing.Size(401, 148);
            this.messagesList.TabIndex = 27;
            this.messagesList.Visible = false;
            // 
            // AboutDesignedBy
            // 
            this.AboutDesignedBy.AutoSize = true;
            this.AboutDesignedBy.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutDesignedBy.Location = new System.Drawing.Point(27, 409);
            this.AboutDesignedBy.Name = "AboutDesignedBy";
            this.AboutDesignedBy.Size = new System.Drawing.Size(157, 18);
            this.AboutDesignedBy.TabIndex = 10;
            this.AboutDesignedBy.Text = "Icônes conçus par Alex Martin";
            this.AboutDesignedBy.Resize += new System.EventHandler(this.AboutDesignedBy_Resize);
            // 
            // AboutLinkMediaInfoNoTrans
            // 
            this.AboutLinkMediaInfoNoTrans.AutoSize = true;
            this.AboutLinkMediaInfoNoTrans.Location = new System.Drawing.Point(190, 432);
            this.AboutLinkMediaInfoNoTrans.Name = "AboutLinkMediaInfoNoTrans";
            this.AboutLinkMediaInfoNoTrans.Size = new System.Drawing.Size(195, 16);
            this.AboutLinkMediaInfoNoTrans.TabIndex = 9;
            this.AboutLinkMediaInfoNoTrans.TabStop = true;
            this.AboutLinkMediaInfoNoTrans.Text = "http://mediainfo.sourceforge.net";
            this.AboutLinkMediaInfoNoTrans.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AboutLinkMediaInfo_LinkClicked);
            // 
            // AboutUseMediaInfo
            // 
            this.AboutUseMediaInfo.AutoSize = true;
            this.AboutUseMediaInfo.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutUseMediaInfo.Location = new System.Drawing.Point(27, 432);
            this.AboutUseMediaInfo.Name = "AboutUseMediaInfo";
            this.AboutUseMediaInfo.Size = new System.Drawing.Size(117, 18);
            this.AboutUseMediaInfo.TabIndex = 8;
            this.AboutUseMediaInfo.Text = "Utilise MediaInfo";
            this.AboutUseMediaInfo.Resize += new System.EventHandler(this.AboutUseMediaInfo_Resize);
            // 
            // AboutDevelopmentNameNoTrans
            // 
            this.AboutDevelopmentNameNoTrans.AutoSize = true;
            this.AboutDevelopmentNameNoTrans.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutDevelopmentNameNoTrans.Location = new System.Drawing.Point(134, 124);
            this.AboutDevelopmentNameNoTrans.Name = "AboutDevelopmentNameNoTrans";
            this.AboutDevelopmentNameNoTrans.Size = new System.Drawing.Size(31, 18);
            this.AboutDevelopmentNameNoTrans.TabIndex = 7;
            this.AboutDevelopmentNameNoTrans.Text = "R.D. ";
            // 
            // ListTranslatorsNoTrans
            // 
            this.ListTranslatorsNoTrans.AllowColumnReorder = true;
            this.ListTranslatorsNoTrans.BackColor = System.Drawing.SystemColors.Window;
            this.ListTranslatorsNoTrans.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListTranslatorsNoTrans.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ClmLangue,
            this.ClmAuthor});
            this.ListTranslatorsNoTrans.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListTranslatorsNoTrans.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListTranslatorsNoTrans.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem6,
            listViewItem7,
            listViewItem8});
            this.ListTranslatorsNoTrans.Location = new System.Drawing.Point(131, 165);
            this.ListTranslatorsNoTrans.Name = "ListTranslatorsNoTrans";
            this.ListTranslatorsNoTrans.Size = new System.Drawing.Size(534, 148);
            this.ListTranslatorsNoTrans.TabIndex = 6;
            this.ListTranslatorsNoTrans.UseCompatibleStateImageBehavior = false;
            this.ListTranslatorsNoTrans.View = System.Windows.Forms.View.Details;
            // 
            // ClmLangue
            // 
            this.ClmLangue.Text = "Langue";
            this.ClmLangue.Width = 80;
            // 
            // ClmAuthor
            // 
            this.ClmAuthor.Text = "Auteur";
            this.ClmAuthor.Width = 400;
            // 
            // AboutTranslations
            // 
            this.AboutTranslations.AutoSize = true;
            this.AboutTranslations.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutTranslations.Location = new System.Drawing.Point(18, 165);
            this.AboutTranslations.Name = "AboutTranslations";
            this.AboutTranslations.Size = new System.Drawing.Size(89, 18);
            this.AboutTranslations.TabIndex = 4;
            this.AboutTranslations.Text = "Traductions :";
            // 
            // AboutDevelopment
            // 
            this.AboutDevelopment.AutoSize = true;
            this.AboutDevelopment.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutDevelopment.Location = new System.Drawing.Point(18, 124);
            this.AboutDevelopment.Name = "AboutDevelopment";
            this.AboutDevelopment.Size = new System.Drawing.Size(104, 18);
            this.AboutDevelopment.TabIndex = 3;
            this.AboutDevelopment.Text = "développement :";
            // 
            // AboutAppCopyrightNoTrans
            // 
            this.AboutAppCopyrightNoTrans.Font = new System.Drawing.Font("Comic Sans MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutAppCopyrightNoTrans.Location = new System.Drawing.Point(92, 57);
            this.AboutAppCopyrightNoTrans.Name = "AboutAppCopyrightNoTrans";
            this.AboutAppCopyrightNoTrans.Size = new System.Drawing.Size(585, 26);
            this.AboutAppCopyrightNoTrans.TabIndex = 2;
            this.AboutAppCopyrightNoTrans.Text = "Copyright";
            this.AboutAppCopyrightNoTrans.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutAppNameNoTrans
            // 
            this.AboutAppNameNoTrans.Font = new System.Drawing.Font("Comic Sans MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutAppNameNoTrans.Location = new System.Drawing.Point(91, 19);
            this.AboutAppNameNoTrans.Name = "AboutAppNameNoTrans";
            this.AboutAppNameNoTrans.Size = new System.Drawing.Size(585, 23);
            this.AboutAppNameNoTrans.TabIndex = 1;
            this.AboutAppNameNoTrans.Text = "AutoFrequency";
            this.AboutAppNameNoTrans.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgramImageNoTrans
            // 
            this.ProgramImageNoTrans.Image = ((System.Drawing.Image)(resources.GetObject("ProgramImageNoTrans.Image")));
            this.ProgramImageNoTrans.Location = new System.Drawing.Point(21, 19);
            this.ProgramImageNoTrans.Name = "ProgramImageNoTrans";
            this.ProgramImageNoTrans.Size = new System.Drawing.Size(64, 64);
            this.ProgramImageNoTrans.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ProgramImageNoTrans.TabIndex = 0;
            this.ProgramImageNoTrans.TabStop = false;
            // 
            // OpenFileDialogExec
            // 
            this.OpenFileDialogExec.Filter = "Fichier application|*.exe";
            // 
            // LabelChooseLanguage
            // 
            this.LabelChooseLanguage.AutoSize = true;
            this.LabelChooseLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelChooseLanguage.Location = new System.Drawing.Point(9, 16);
            this.LabelChooseLanguage.Name = "LabelChooseLanguage";
            this.LabelChooseLanguage.Size = new System.Drawing.Size(53, 16);
            this.LabelChooseLanguage.TabIndex = 22;
            this.LabelChooseLanguage.Text = "Langue";
            // 
            // CmbLangueNoTrans
            // 
            this.CmbLangueNoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLangueNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbLangueNoTrans.FormattingEnabled = true;
            this.CmbLangueNoTrans.Location = new System.Drawing.Point(77, 13);
            this.CmbLangueNoTrans.Name = "CmbLangueNoTrans";
            this.CmbLangueNoTrans.Size = new System.Drawing.Size(113, 24);
            this.CmbLangueNoTrans.TabIndex = 0;
            this.CmbLangueNoTrans.SelectedIndexChanged += new System.EventHandler(this.CmbLangueNoTrans_SelectedIndexChanged);
            // 
            // BtCreateXMLNoTrans
            // 
            this.BtCreateXMLNoTrans.Location = new System.Drawing.Point(583, 23);
            this.BtCreateXMLNoTrans.Name = "BtCreateXMLNoTrans";
            this.BtCreateXMLNoTrans.Size = new System.Drawing.Size(75, 23);
            this.BtCreateXMLNoTrans.TabIndex = 25;
            this.BtCreateXMLNoTrans.Text = "CreateXML";
            this.BtCreateXMLNoTrans.UseVisualStyleBackColor = true;
            this.BtCreateXMLNoTrans.Visible = false;
            this.BtCreateXMLNoTrans.Click += new System.EventHandler(this.BtCreateXMLNoTrans_Click);
            // 
            // LabelChooseProfile
            // 
            this.LabelChooseProfile.AutoSize = true;
            this.LabelChooseProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelChooseProfile.Location = new System.Drawing.Point(281, 16);
            this.LabelChooseProfile.Name = "LabelChooseProfile";
            this.LabelChooseProfile.Size = new System.Drawing.Size(38, 16);
            this.LabelChooseProfile.TabIndex = 28;
            this.LabelChooseProfile.Text = "Profil";
            // 
            // cmbProfileNoTrans
            // 
            this.cmbProfileNoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProfileNoTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProfileNoTrans.FormattingEnabled = true;
            this.cmbProfileNoTrans.Location = new System.Drawing.Point(333, 13);
            this.cmbProfileNoTrans.Name = "cmbProfileNoTrans";
            this.cmbProfileNoTrans.Size = new System.Drawing.Size(133, 24);
            this.cmbProfileNoTrans.Sorted = true;
            this.cmbProfileNoTrans.TabIndex = 1;
            this.cmbProfileNoTrans.SelectedIndexChanged += new System.EventHandler(this.cmbProfileNoTrans_SelectedIndexChanged);
            // 
            // chkSendIndexBDMV
            // 
            this.chkSendIndexBDMV.AutoSize = true;
            this.chkSendIndexBDMV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSendIndexBDMV.Location = new System.Drawing.Point(19, 210);
            this.chkSendIndexBDMV.Name = "chkSendIndexBDMV";
            this.chkSendIndexBDMV.Size = new System.Drawing.Size(540, 20);
            this.chkSendIndexBDMV.TabIndex = 31;
            this.chkSendIndexBDMV.Text = "Envoyer le chemin complet du fichier index.bdmv plutôt que le dossier racine du bluray.";
            this.chkSendIndexBDMV.UseVisualStyleBackColor = true;
            // 
            // AutoFrequencySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 572);
            this.Controls.Add(this.cmbProfileNoTrans);
            this.Controls.Add(this.LabelChooseProfile);
            this.Controls.Add(this.BtCreateXMLNoTrans);
            this.Controls.Add(this.CmbLangueNoTrans);
            this.Controls.Add(this.LabelChooseLanguage);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.BtSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AutoFrequencySettings";
            this.Text = "AutoFrequency Paramétrages";
            this.Load += new System.EventHandler(this.AutoFrequencySettings_Load);
            this.GroupConfiguration.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.TabFrequency.ResumeLayout(false);
            this.TabFrequency.PerformLayout();
            this.TabProgrammes.ResumeLayout(false);
            this.TabProgrammes.PerformLayout();
            this.PnlSecondProcessNoTrans.ResumeLayout(false);
            this.PnlSecondProcessNoTrans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimerValueNoTrans)).EndInit();
            this.PanelVideoNoTrans.ResumeLayout(false);
            this.PanelVideoNoTrans.PerformLayout();
            this.TabISO.ResumeLayout(false);
            this.groupVirtualDrive.ResumeLayout(false);
            this.groupVirtualDrive.PerformLayout();
            this.PanelVirtualDriveNoTrans.ResumeLayout(false);
            this.PanelVirtualDriveNoTrans.PerformLayout();
            this.TabProfiles.ResumeLayout(false);
            this.TabProfiles.PerformLayout();
            this.pnlAutoLoadNoTrans.ResumeLayout(false);
            this.pnlAutoLoadNoTrans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Line2NoTrans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line1NoTrans)).EndInit();
            this.TabWindowsIntegration.ResumeLayout(false);
            this.groupAutoPlayBD.ResumeLayout(false);
            this.GroupContextMenuProfile.ResumeLayout(false);
            this.GroupContextMenuProfile.PerformLayout();
            this.groupeContextMenuDVDBD.ResumeLayout(false);
            this.groupAutoPlayDVD.ResumeLayout(false);
            this.GroupFileAssociation.ResumeLayout(false);
            this.TabParameters.ResumeLayout(false);
            this.TabParameters.PerformLayout();
            this.PnlDebugNoTrans.ResumeLayout(false);
            this.PnlDebugNoTrans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.TabAbout.ResumeLayout(false);
            this.TabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramImageNoTrans)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView ListAutoRefresh;
        private System.Windows.Forms.ColumnHeader ClmFrameRateFrom;
        private System.Windows.Forms.ColumnHeader ClmDisplay;
        private System.Windows.Forms.ColumnHeader ClmRefresh;
        private System.Windows.Forms.Button BtSave;
        private System.Windows.Forms.Button BtAdd;
        private System.Windows.Forms.GroupBox GroupConfiguration;
        private System.Windows.Forms.Label labelResolutionChoice;
        private System.Windows.Forms.ComboBox ComboBoxResolutionChoiceNoTrans;
        private System.Windows.Forms.Label LabelFrameRate;
        private System.Windows.Forms.ComboBox ComboBoxFrameRateFromNoTrans;
        private System.Windows.Forms.Label LabelDisplayChoice;
        private System.Windows.Forms.ComboBox ComboBoxDisplayChoiceNoTrans;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabFrequency;
        private System.Windows.Forms.TabPage TabProgrammes;
        private System.Windows.Forms.Button BtSelectExecVideoNoTrans;
        private System.Windows.Forms.Panel PanelVideoNoTrans;
        private System.Windows.Forms.Label LabelVideoSelected;
        private System.Windows.Forms.OpenFileDialog OpenFileDialogExec;
        private System.Windows.Forms.TextBox TextBoxVideoArgumentsNoTrans;
        private System.Windows.Forms.Label LabelArgsMediaPlayer;
        private System.Windows.Forms.TabPage TabParameters;
        private System.Windows.Forms.CheckBox CheckDebugMode;
        private System.Windows.Forms.Button BtSupprimer;
        private System.Windows.Forms.Label LabelChooseLanguage;
        private System.Windows.Forms.ComboBox CmbLangueNoTrans;
        private System.Windows.Forms.Button BtCreateXMLNoTrans;
        private System.Windows.Forms.TabPage TabISO;
        private System.Windows.Forms.GroupBox groupVirtualDrive;
        private System.Windows.Forms.TextBox MountVirtualDriveNoTrans;
        private System.Windows.Forms.Label LabelMount;
        private System.Windows.Forms.Button BtSelectExecVirtualDriveNoTrans;
        private System.Windows.Forms.Panel PanelVirtualDriveNoTrans;
        private System.Windows.Forms.Label LabelVirtualDriveSelected;
        private System.Windows.Forms.TextBox UnmountVirtualDriveNoTrans;
        private System.Windows.Forms.Label LabelUnmount;
        private System.Windows.Forms.ListBox messagesList;
        private System.Windows.Forms.Label LabelVirtualDriveAppNameNoTrans;
        private System.Windows.Forms.Label LabelVirtualDriveApplication;
        private System.Windows.Forms.ComboBox CmbDriveIndexNoTrans;
        private System.Windows.Forms.Label LabelDriveIndex;
        private System.Windows.Forms.ComboBox cmbVirtualDriveSelectedNoTrans;
        private System.Windows.Forms.Label LabelVirtualDrive;
        private System.Windows.Forms.Button BtDeleteVirtualDrive;
        private System.Windows.Forms.TabPage TabAbout;
        private System.Windows.Forms.PictureBox ProgramImageNoTrans;
        private System.Windows.Forms.Label AboutAppNameNoTrans;
        private System.Windows.Forms.Label AboutAppCopyrightNoTrans;
        private System.Windows.Forms.ListView ListTranslatorsNoTrans;
        private System.Windows.Forms.ColumnHeader ClmLangue;
        private System.Windows.Forms.ColumnHeader ClmAuthor;
        private System.Windows.Forms.Label AboutTranslations;
        private System.Windows.Forms.Label AboutDevelopment;
        private System.Windows.Forms.Label AboutDevelopmentNameNoTrans;
        private System.Windows.Forms.LinkLabel AboutLinkMediaInfoNoTrans;
        private System.Windows.Forms.Label AboutUseMediaInfo;
        private System.Windows.Forms.LinkLabel AboutLinkIconsNoTrans;
        private System.Windows.Forms.Label AboutDesignedBy;
        private System.Windows.Forms.Label LblMonitorNoTrans;
        private System.Windows.Forms.CheckBox CheckAutoUpdate;
        private System.Windows.Forms.Label AboutEmailNoTrans;
        private System.Windows.Forms.Label LabelChooseProfile;
        private System.Windows.Forms.ComboBox cmbProfileNoTrans;
        private System.Windows.Forms.TabPage TabProfiles;
        private System.Windows.Forms.TextBox TxtCreateProfileNoTrans;
        private System.Windows.Forms.Label lblCreateProfile;
        private System.Windows.Forms.CheckBox CheckCopyFromProfile;
        private System.Windows.Forms.Button BtCreateProfile;
        private System.Windows.Forms.Button BtDeleteProfile;
        private System.Windows.Forms.PictureBox Line1NoTrans;
        private System.Windows.Forms.Button BtRenameProfile;
        private System.Windows.Forms.TextBox TxtProfileNewNameNoTrans;
        private System.Windows.Forms.Label lblRenameProfile;
        private System.Windows.Forms.PictureBox Line2NoTrans;
        private System.Windows.Forms.TabPage TabWindowsIntegration;
        private System.Windows.Forms.GroupBox GroupContextMenuProfile;
        private System.Windows.Forms.Label LblProfileForExtensions;
        private System.Windows.Forms.Label LblExtensions;
        private System.Windows.Forms.CheckedListBox CheckListProfilesNoTrans;
        private System.Windows.Forms.Button BtConextProfile;
        private System.Windows.Forms.CheckedListBox CheckListContextMenuProfilNoTrans;
        private System.Windows.Forms.GroupBox groupeContextMenuDVDBD;
        private System.Windows.Forms.Button BtInstallContextDVDBD;
        private System.Windows.Forms.GroupBox groupAutoPlayDVD;
        private System.Windows.Forms.Button btAutoPlayDVD;
        private System.Windows.Forms.GroupBox GroupFileAssociation;
        private System.Windows.Forms.Button BtAssociate;
        private System.Windows.Forms.CheckedListBox CheckListAssociationNoTrans;
        private System.Windows.Forms.CheckBox CheckReturnFrequency;
        private System.Windows.Forms.ComboBox ComboVisualResolutionMode;
        private System.Windows.Forms.CheckBox checkAdvanceMethod;
        private System.Windows.Forms.GroupBox groupAutoPlayBD;
        private System.Windows.Forms.Button btAutoplayBD;
        private System.Windows.Forms.Button BtUninstallContextDVDBD;
        private System.Windows.Forms.Button btUninstallAutoplayBD;
        private System.Windows.Forms.Button btUninstallAutoPlayDVD;
        private System.Windows.Forms.Panel PnlDebugNoTrans;
        private System.Windows.Forms.Label LblDebugFolderNoTrans;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button BtOpenDebugFolder;
        private System.Windows.Forms.ListView listPrograms;
        private System.Windows.Forms.ImageList PlayersImageNoTrans;
        private System.Windows.Forms.NumericUpDown TimerValueNoTrans;
        private System.Windows.Forms.Label LblProgramTimer;
        private System.Windows.Forms.Label LblSecondsNoTrans;
        private System.Windows.Forms.CheckBox checkPopupWindows;
        private System.Windows.Forms.Button BtUninstallConextProfile;
        private System.Windows.Forms.ComboBox ComboBoxDisplayChoice2NoTrans;
        private System.Windows.Forms.Label LabelDisplayChoice2;
        private System.Windows.Forms.Label LblAutoLoadProfile;
        private System.Windows.Forms.Label LblAutoLoadResolutionXNoTrans;
        private System.Windows.Forms.TextBox TxtAutoLoadWidthScreenNoTrans;
        private System.Windows.Forms.TextBox TxtAutoLoadHeightScreenNoTrans;
        private System.Windows.Forms.CheckBox checkAutoLoadResolution;
        private System.Windows.Forms.Panel pnlAutoLoadNoTrans;
        private System.Windows.Forms.ColumnHeader ClmFrameRateTo;
        private System.Windows.Forms.ComboBox ComboBoxFrameRateToNoTrans;
        private System.Windows.Forms.Label LblVideoFrameRateTo;
        private System.Windows.Forms.Label LblVideoFrameRateFrom;
        private System.Windows.Forms.Label lblSecondProcessNameNoTrans;
        private System.Windows.Forms.Button BtSelectSecondProcessNoTrans;
        private System.Windows.Forms.Panel PnlSecondProcessNoTrans;
        private System.Windows.Forms.Label LblSecondProcessNoTrans;
        private System.Windows.Forms.Label LblSecondProcessText;
        private System.Windows.Forms.CheckBox chkSendIndexBDMV;
    }
}
