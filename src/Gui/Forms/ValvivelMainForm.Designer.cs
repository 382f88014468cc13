namespace VALVIVEL.PrireVan.Gui.Forms
{
    partial class ValvivelMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfileRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuProfileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuProfileUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfileExportTriggerOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuProfileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewConnector1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewConnector2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewBothConnectors = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewColors = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewColorsPreset1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewColorsPreset2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewColorsPreset3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtrasOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtrasLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtrasLanguageEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtrasLanguageGerman = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.staStatus = new System.Windows.Forms.StatusStrip();
            this.lblFlashUsage = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRamUsage = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlConnectors = new System.Windows.Forms.Panel();
            this.lblConnector1 = new System.Windows.Forms.Label();
            this.cnpConnector1 = new VALVIVEL.PrireVan.Gui.Panels.ValvivelConnectorPanel();
            this.lblConnector2 = new System.Windows.Forms.Label();
            this.cnpConnector2 = new VALVIVEL.PrireVan.Gui.Panels.ValvivelConnectorPanel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.splRight = new System.Windows.Forms.SplitContainer();
            this.grpGroupTriggers = new VALVIVEL.PrireVan.Gui.Panels.ValvivelGroupTriggerPanel();
            this.edtProfileOptions = new VALVIVEL.PrireVan.Gui.Editors.ValvivelProfileOptionsEditor();
            this.tmrAutoSave = new System.Windows.Forms.Timer(this.components);
            this.dlgOpenProfile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveProfile = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveTriggerOrder = new System.Windows.Forms.SaveFileDialog();
            this.mnuMain.SuspendLayout();
            this.staStatus.SuspendLayout();
            this.pnlConnectors.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.splRight.Panel1.SuspendLayout();
            this.splRight.Panel2.SuspendLayout();
            this.splRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProfile,
            this.mnuView,
            this.mnuExtras,
            this.mnuHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1264, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuProfile
            // 
            this.mnuProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProfileNew,
            this.mnuProfileOpen,
            this.mnuProfileRecent,
            this.mnuProfileSeparator1,
            this.mnuProfileSave,
            this.mnuProfileSaveAs,
            this.mnuProfileSeparator2,
            this.mnuProfileUpload,
            this.mnuProfileExportTriggerOrder,
            this.mnuProfileSeparator3,
            this.mnuProfileExit});
            this.mnuProfile.Name = "mnuProfile";
            this.mnuProfile.Text = "&Profile";
            // 
            // mnuProfileNew
            // 
            this.mnuProfileNew.Name = "mnuProfileNew";
            this.mnuProfileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuProfileNew.Text = "&New profile";
            this.mnuProfileNew.Click += new System.EventHandler(this.mnuProfileNew_Click);
            // 
            // mnuProfileOpen
            // 
            this.mnuProfileOpen.Name = "mnuProfileOpen";
            this.mnuProfileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuProfileOpen.Text = "&Open profile ...";
            this.mnuProfileOpen.Click += new System.EventHandler(this.mnuProfileOpen_Click);
            // 
            // mnuProfileRecent
            // 
            this.mnuProfileRecent.Name = "mnuProfileRecent";
            this.mnuProfileRecent.Text = "&Recent profiles";
            // 
            // mnuProfileSeparator1
            // 
            this.mnuProfileSeparator1.Name = "mnuProfileSeparator1";
            // 
            // mnuProfileSave
            // 
            this.mnuProfileSave.Name = "mnuProfileSave";
            this.mnuProfileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuProfileSave.Text = "&Save profile";
            this.mnuProfileSave.Click += new System.EventHandler(this.mnuProfileSave_Click);
            // 
            // mnuProfileSaveAs
            // 
            this.mnuProfileSaveAs.Name = "mnuProfileSaveAs";
            this.mnuProfileSaveAs.Text = "Save profile &as ...";
            this.mnuProfileSaveAs.Click += new System.EventHandler(this.mnuProfileSaveAs_Click);
            // 
            // mnuProfileSeparator2
            // 
            this.mnuProfileSeparator2.Name = "mnuProfileSeparator2";
            // 
            // mnuProfileUpload
            // 
            this.mnuProfileUpload.Name = "mnuProfileUpload";
            this.mnuProfileUpload.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuProfileUpload.Text = "&Upload profile to VALVIVEL ...";
            this.mnuProfileUpload.Click += new System.EventHandler(this.mnuProfileUpload_Click);
            // 
            // mnuProfileExportTriggerOrder
            // 
            this.mnuProfileExportTriggerOrder.Name = "mnuProfileExportTriggerOrder";
            this.mnuProfileExportTriggerOrder.Text = "&Export trigger order ...";
            this.mnuProfileExportTriggerOrder.Click += new System.EventHandler(this.mnuProfileExportTriggerOrder_Click);
            // 
            // mnuProfileSeparator3
            // 
            this.mnuProfileSeparator3.Name = "mnuProfileSeparator3";
            // 
            // mnuProfileExit
            // 
            this.mnuProfileExit.Name = "mnuProfileExit";
            this.mnuProfileExit.Text = "E&xit";
            this.mnuProfileExit.Click += new System.EventHandler(this.mnuProfileExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewConnector1,
            this.mnuViewConnector2,
            this.mnuViewBothConnectors,
            this.mnuViewSeparator1,
            this.mnuViewExpandAll,
            this.mnuViewCollapseAll,
            this.mnuViewSeparator2,
            this.mnuViewColors});
            this.mnuView.Name = "mnuView";
            this.mnuView.Text = "&View";
            // 
            // mnuViewConnector1
            // 
            this.mnuViewConnector1.Name = "mnuViewConnector1";
            this.mnuViewConnector1.Text = "Connector &1";
            this.mnuViewConnector1.Click += new System.EventHandler(this.mnuViewConnector1_Click);
            // 
            // mnuViewConnector2
            // 
            this.mnuViewConnector2.Name = "mnuViewConnector2";
            this.mnuViewConnector2.Text = "Connector &2";
            this.mnuViewConnector2.Click += new System.EventHandler(this.mnuViewConnector2_Click);
            // 
            // mnuViewBothConnectors
            // 
            this.mnuViewBothConnectors.Name = "mnuViewBothConnectors";
            this.mnuViewBothConnectors.Text = "&Both connectors";
            this.mnuViewBothConnectors.Click += new System.EventHandler(this.mnuViewBothConnectors_Click);
            // 
            // mnuViewSeparator1
            // 
            this.mnuViewSeparator1.Name = "mnuViewSeparator1";
            // 
            // mnuViewExpandAll
            // 
            this.mnuViewExpandAll.Name = "mnuViewExpandAll";
            this.mnuViewExpandAll.Text = "&Expand all channels";
            this.mnuViewExpandAll.Click += new System.EventHandler(this.mnuViewExpandAll_Click);
            // 
            // mnuViewCollapseAll
            // 
            this.mnuViewCollapseAll.Name = "mnuViewCollapseAll";
            this.mnuViewCollapseAll.Text = "&Collapse all channels";
            this.mnuViewCollapseAll.Click += new System.EventHandler(this.mnuViewCollapseAll_Click);
            // 
            // mnuViewSeparator2
            // 
            this.mnuViewSeparator2.Name = "mnuViewSeparator2";
            // 
            // mnuViewColors
            // 
            this.mnuViewColors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewColorsPreset1,
            this.mnuViewColorsPreset2,
            this.mnuViewColorsPreset3});
            this.mnuViewColors.Name = "mnuViewColors";
            this.mnuViewColors.Text = "Channel c&olors";
            // 
            // mnuViewColorsPreset1
            // 
            this.mnuViewColorsPreset1.Name = "mnuViewColorsPreset1";
            this.mnuViewColorsPreset1.Text = "Preset &1";
            this.mnuViewColorsPreset1.Click += new System.EventHandler(this.mnuViewColorsPreset1_Click);
            // 
            // mnuViewColorsPreset2
            // 
            this.mnuViewColorsPreset2.Name = "mnuViewColorsPreset2";
            this.mnuViewColorsPreset2.Text = "Preset &2";
            this.mnuViewColorsPreset2.Click += new System.EventHandler(this.mnuViewColorsPreset2_Click);
            // 
            // mnuViewColorsPreset3
            // 
            this.mnuViewColorsPreset3.Name = "mnuViewColorsPreset3";
            this.mnuViewColorsPreset3.Text = "Preset &3";
            this.mnuViewColorsPreset3.Click += new System.EventHandler(this.mnuViewColorsPreset3_Click);
            // 
            // mnuExtras
            // 
            this.mnuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExtrasOptions,
            this.mnuExtrasLanguage});
            this.mnuExtras.Name = "mnuExtras";
            this.mnuExtras.Text = "&Extras";
            // 
            // mnuExtrasOptions
            // 
            this.mnuExtrasOptions.Name = "mnuExtrasOptions";
            this.mnuExtrasOptions.Text = "&Options ...";
            this.mnuExtrasOptions.Click += new System.EventHandler(this.mnuExtrasOptions_Click);
            // 
            // mnuExtrasLanguage
            // 
            this.mnuExtrasLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExtrasLanguageEnglish,
            this.mnuExtrasLanguageGerman});
            this.mnuExtrasLanguage.Name = "mnuExtrasLanguage";
            this.mnuExtrasLanguage.Text = "&Language";
            // 
            // mnuExtrasLanguageEnglish
            // 
            this.mnuExtrasLanguageEnglish.Name = "mnuExtrasLanguageEnglish";
            this.mnuExtrasLanguageEnglish.Tag = "IGNORE_LANGUAGE";
            this.mnuExtrasLanguageEnglish.Text = "English";
            this.mnuExtrasLanguageEnglish.Click += new System.EventHandler(this.mnuExtrasLanguageEnglish_Click);
            // 
            // mnuExtrasLanguageGerman
            // 
            this.mnuExtrasLanguageGerman.Name = "mnuExtrasLanguageGerman";
            this.mnuExtrasLanguageGerman.Tag = "IGNORE_LANGUAGE";
            this.mnuExtrasLanguageGerman.Text = "Deutsch";
            this.mnuExtrasLanguageGerman.Click += new System.EventHandler(this.mnuExtrasLanguageGerman_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpCheckForUpdates,
            this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "&Help";
            // 
            // mnuHelpCheckForUpdates
            // 
            this.mnuHelpCheckForUpdates.Name = "mnuHelpCheckForUpdates";
            this.mnuHelpCheckForUpdates.Text = "Check for &updates ...";
            this.mnuHelpCheckForUpdates.Click += new System.EventHandler(this.mnuHelpCheckForUpdates_Click);
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Text = "&About PrireVan ...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // staStatus
            // 
            this.staStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFlashUsage,
            this.lblRamUsage});
            this.staStatus.Location = new System.Drawing.Point(0, 799);
            this.staStatus.Name = "staStatus";
            this.staStatus.Size = new System.Drawing.Size(1264, 22);
            this.staStatus.TabIndex = 3;
            // 
            // lblFlashUsage
            // 
            this.lblFlashUsage.Name = "lblFlashUsage";
            this.lblFlashUsage.Tag = "IGNORE_LANGUAGE";
            this.lblFlashUsage.Text = "lblFlashUsage";
            // 
            // lblRamUsage
            // 
            this.lblRamUsage.Name = "lblRamUsage";
            this.lblRamUsage.Tag = "IGNORE_LANGUAGE";
            this.lblRamUsage.Text = "lblRamUsage";
            // 
            // pnlConnectors
            // 
            this.pnlConnectors.AutoScroll = true;
            this.pnlConnectors.Controls.Add(this.lblConnector1);
            this.pnlConnectors.Controls.Add(this.cnpConnector1);
            this.pnlConnectors.Controls.Add(this.lblConnector2);
            this.pnlConnectors.Controls.Add(this.cnpConnector2);
            this.pnlConnectors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConnectors.Location = new System.Drawing.Point(0, 24);
            this.pnlConnectors.Name = "pnlConnectors";
            this.pnlConnectors.Size = new System.Drawing.Size(724, 775);
            this.pnlConnectors.TabIndex = 1;
            this.pnlConnectors.SizeChanged += new System.EventHandler(this.pnlConnectors_SizeChanged);
            // 
            // lblConnector1
            // 
            this.lblConnector1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblConnector1.Location = new System.Drawing.Point(0, 0);
            this.lblConnector1.Name = "lblConnector1";
            this.lblConnector1.Size = new System.Drawing.Size(717, 26);
            this.lblConnector1.TabIndex = 0;
            this.lblConnector1.Text = "Connector 1";
            this.lblConnector1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cnpConnector1
            // 
            this.cnpConnector1.Location = new System.Drawing.Point(0, 26);
            this.cnpConnector1.Name = "cnpConnector1";
            this.cnpConnector1.Size = new System.Drawing.Size(717, 126);
            this.cnpConnector1.TabIndex = 1;
            // 
            // lblConnector2
            // 
            this.lblConnector2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblConnector2.Location = new System.Drawing.Point(0, 152);
            this.lblConnector2.Name = "lblConnector2";
            this.lblConnector2.Size = new System.Drawing.Size(717, 26);
            this.lblConnector2.TabIndex = 2;
            this.lblConnector2.Text = "Connector 2";
            this.lblConnector2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cnpConnector2
            // 
            this.cnpConnector2.Location = new System.Drawing.Point(0, 178);
            this.cnpConnector2.Name = "cnpConnector2";
            this.cnpConnector2.Size = new System.Drawing.Size(717, 126);
            this.cnpConnector2.TabIndex = 3;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.splRight);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(724, 24);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.pnlRight.Size = new System.Drawing.Size(540, 775);
            this.pnlRight.TabIndex = 2;
            // 
            // splRight
            // 
            this.splRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splRight.Location = new System.Drawing.Point(4, 4);
            this.splRight.Name = "splRight";
            this.splRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splRight.Panel1
            // 
            this.splRight.Panel1.Controls.Add(this.grpGroupTriggers);
            // 
            // splRight.Panel2
            // 
            this.splRight.Panel2.Controls.Add(this.edtProfileOptions);
            this.splRight.Size = new System.Drawing.Size(532, 771);
            this.splRight.SplitterDistance = 377;
            this.splRight.TabIndex = 0;
            // 
            // grpGroupTriggers
            // 
            this.grpGroupTriggers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupTriggers.Location = new System.Drawing.Point(0, 0);
            this.grpGroupTriggers.Name = "grpGroupTriggers";
            this.grpGroupTriggers.Size = new System.Drawing.Size(532, 377);
            this.grpGroupTriggers.TabIndex = 0;
            // 
            // edtProfileOptions
            // 
            this.edtProfileOptions.AutoScroll = true;
            this.edtProfileOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtProfileOptions.Location = new System.Drawing.Point(0, 0);
            this.edtProfileOptions.Name = "edtProfileOptions";
            this.edtProfileOptions.Size = new System.Drawing.Size(532, 390);
            this.edtProfileOptions.TabIndex = 0;
            // 
            // tmrAutoSave
            // 
            this.tmrAutoSave.Tick += new System.EventHandler(this.tmrAutoSave_Tick);
            // 
            // ValvivelMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 821);
            this.Controls.Add(this.pnlConnectors);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.staStatus);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ValvivelMainForm";
            this.Text = "PrireVan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValvivelMainForm_FormClosing);
            this.Load += new System.EventHandler(this.ValvivelMainForm_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.staStatus.ResumeLayout(false);
            this.staStatus.PerformLayout();
            this.pnlConnectors.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.splRight.Panel1.ResumeLayout(false);
            this.splRight.Panel2.ResumeLayout(false);
            this.splRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuProfile;
        private System.Windows.Forms.ToolStripMenuItem mnuProfileNew;
        private System.Windows.Forms.ToolStripMenuItem mnuProfileOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuProfileRecent;
        private System.Windows.Forms.ToolStripSeparator mnuProfileSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuProfileSave;
        private System.Windows.Forms.ToolStripMenuItem mnuProfileSaveAs;
        private System.Windows.Forms.ToolStripSeparator mnuProfileSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuProfileUpload;
        private System.Windows.Forms.ToolStripMenuItem mnuProfileExportTriggerOrder;
        private System.Windows.Forms.ToolStripSeparator mnuProfileSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuProfileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuViewConnector1;
        private System.Windows.Forms.ToolStripMenuItem mnuViewConnector2;
        private System.Windows.Forms.ToolStripMenuItem mnuViewBothConnectors;
        private System.Windows.Forms.ToolStripSeparator mnuViewSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuViewExpandAll;
        private System.Windows.Forms.ToolStripMenuItem mnuViewCollapseAll;
        private System.Windows.Forms.ToolStripSeparator mnuViewSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuViewColors;
        private System.Windows.Forms.ToolStripMenuItem mnuViewColorsPreset1;
        private System.Windows.Forms.ToolStripMenuItem mnuViewColorsPreset2;
        private System.Windows.Forms.ToolStripMenuItem mnuViewColorsPreset3;
        private System.Windows.Forms.ToolStripMenuItem mnuExtras;
        private System.Windows.Forms.ToolStripMenuItem mnuExtrasOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuExtrasLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuExtrasLanguageEnglish;
        private System.Windows.Forms.ToolStripMenuItem mnuExtrasLanguageGerman;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpCheckForUpdates;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.StatusStrip staStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblFlashUsage;
        private System.Windows.Forms.ToolStripStatusLabel lblRamUsage;
        private System.Windows.Forms.Panel pnlConnectors;
        private System.Windows.Forms.Label lblConnector1;
        private Panels.ValvivelConnectorPanel cnpConnector1;
        private System.Windows.Forms.Label lblConnector2;
        private Panels.ValvivelConnectorPanel cnpConnector2;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.SplitContainer splRight;
        private Panels.ValvivelGroupTriggerPanel grpGroupTriggers;
        private Editors.ValvivelProfileOptionsEditor edtProfileOptions;
        private System.Windows.Forms.Timer tmrAutoSave;
        private System.Windows.Forms.OpenFileDialog dlgOpenProfile;
        private System.Windows.Forms.SaveFileDialog dlgSaveProfile;
        private System.Windows.Forms.SaveFileDialog dlgSaveTriggerOrder;
    }
}
