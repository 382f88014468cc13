namespace VALVIVEL.PrireVan.Gui.Forms
{
    partial class ValvivelOptionsForm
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
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.chkCheckForNewVersion = new System.Windows.Forms.CheckBox();
            this.chkShowToolTips = new System.Windows.Forms.CheckBox();
            this.grpDelete = new System.Windows.Forms.GroupBox();
            this.chkDeleteActionsAsk = new System.Windows.Forms.CheckBox();
            this.chkDeletePhasesAsk = new System.Windows.Forms.CheckBox();
            this.grpAutoSave = new System.Windows.Forms.GroupBox();
            this.chkAutoSaveEnabled = new System.Windows.Forms.CheckBox();
            this.numAutoSaveInterval = new System.Windows.Forms.NumericUpDown();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.grpTemplates = new System.Windows.Forms.GroupBox();
            this.rdoTemplatesDefault = new System.Windows.Forms.RadioButton();
            this.rdoTemplatesCustom = new System.Windows.Forms.RadioButton();
            this.txtTemplateDirectory = new System.Windows.Forms.TextBox();
            this.btnBrowseTemplateDirectory = new System.Windows.Forms.Button();
            this.btnResetToDefaults = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dlgTemplateDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.grpGeneral.SuspendLayout();
            this.grpDelete.SuspendLayout();
            this.grpAutoSave.SuspendLayout();
            this.grpTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoSaveInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGeneral
            // 
            this.grpGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGeneral.Controls.Add(this.chkCheckForNewVersion);
            this.grpGeneral.Controls.Add(this.chkShowToolTips);
            this.grpGeneral.Location = new System.Drawing.Point(12, 12);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(396, 68);
            this.grpGeneral.TabIndex = 1;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // chkCheckForNewVersion
            // 
            this.chkCheckForNewVersion.AutoSize = true;
            this.chkCheckForNewVersion.Location = new System.Drawing.Point(12, 20);
            this.chkCheckForNewVersion.Name = "chkCheckForNewVersion";
            this.chkCheckForNewVersion.TabIndex = 1;
            this.chkCheckForNewVersion.Text = "Check for a new version at start";
            this.chkCheckForNewVersion.UseVisualStyleBackColor = true;
            // 
            // chkShowToolTips
            // 
            this.chkShowToolTips.AutoSize = true;
            this.chkShowToolTips.Location = new System.Drawing.Point(12, 43);
            this.chkShowToolTips.Name = "chkShowToolTips";
            this.chkShowToolTips.TabIndex = 2;
            this.chkShowToolTips.Text = "Show tooltips";
            this.chkShowToolTips.UseVisualStyleBackColor = true;
            // 
            // grpDelete
            // 
            this.grpDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDelete.Controls.Add(this.chkDeleteActionsAsk);
            this.grpDelete.Controls.Add(this.chkDeletePhasesAsk);
            this.grpDelete.Location = new System.Drawing.Point(12, 86);
            this.grpDelete.Name = "grpDelete";
            this.grpDelete.Size = new System.Drawing.Size(396, 68);
            this.grpDelete.TabIndex = 2;
            this.grpDelete.TabStop = false;
            this.grpDelete.Text = "Delete";
            // 
            // chkDeleteActionsAsk
            // 
            this.chkDeleteActionsAsk.AutoSize = true;
            this.chkDeleteActionsAsk.Location = new System.Drawing.Point(12, 20);
            this.chkDeleteActionsAsk.Name = "chkDeleteActionsAsk";
            this.chkDeleteActionsAsk.TabIndex = 1;
            this.chkDeleteActionsAsk.Text = "Ask before deleting actions";
            this.chkDeleteActionsAsk.UseVisualStyleBackColor = true;
            // 
            // chkDeletePhasesAsk
            // 
            this.chkDeletePhasesAsk.AutoSize = true;
            this.chkDeletePhasesAsk.Location = new System.Drawing.Point(12, 43);
            this.chkDeletePhasesAsk.Name = "chkDeletePhasesAsk";
            this.chkDeletePhasesAsk.TabIndex = 2;
            this.chkDeletePhasesAsk.Text = "Ask before deleting LED phases";
            this.chkDeletePhasesAsk.UseVisualStyleBackColor = true;
            // 
            // grpAutoSave
            // 
            this.grpAutoSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAutoSave.Controls.Add(this.chkAutoSaveEnabled);
            this.grpAutoSave.Controls.Add(this.numAutoSaveInterval);
            this.grpAutoSave.Controls.Add(this.lblMinutes);
            this.grpAutoSave.Location = new System.Drawing.Point(12, 160);
            this.grpAutoSave.Name = "grpAutoSave";
            this.grpAutoSave.Size = new System.Drawing.Size(396, 50);
            this.grpAutoSave.TabIndex = 3;
            this.grpAutoSave.TabStop = false;
            this.grpAutoSave.Text = "Autosave";
            // 
            // chkAutoSaveEnabled
            // 
            this.chkAutoSaveEnabled.AutoSize = true;
            this.chkAutoSaveEnabled.Location = new System.Drawing.Point(12, 20);
            this.chkAutoSaveEnabled.Name = "chkAutoSaveEnabled";
            this.chkAutoSaveEnabled.TabIndex = 1;
            this.chkAutoSaveEnabled.Text = "Save the profile automatically every";
            this.chkAutoSaveEnabled.UseVisualStyleBackColor = true;
            this.chkAutoSaveEnabled.CheckedChanged += new System.EventHandler(this.chkAutoSaveEnabled_CheckedChanged);
            // 
            // numAutoSaveInterval
            // 
            this.numAutoSaveInterval.Location = new System.Drawing.Point(240, 18);
            this.numAutoSaveInterval.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numAutoSaveInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAutoSaveInterval.Name = "numAutoSaveInterval";
            this.numAutoSaveInterval.Size = new System.Drawing.Size(50, 20);
            this.numAutoSaveInterval.TabIndex = 2;
            this.numAutoSaveInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(296, 21);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(43, 13);
            this.lblMinutes.TabIndex = 3;
            this.lblMinutes.Text = "minutes";
            // 
            // grpTemplates
            // 
            this.grpTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTemplates.Controls.Add(this.rdoTemplatesDefault);
            this.grpTemplates.Controls.Add(this.rdoTemplatesCustom);
            this.grpTemplates.Controls.Add(this.txtTemplateDirectory);
            this.grpTemplates.Controls.Add(this.btnBrowseTemplateDirectory);
            this.grpTemplates.Location = new System.Drawing.Point(12, 216);
            this.grpTemplates.Name = "grpTemplates";
            this.grpTemplates.Size = new System.Drawing.Size(396, 74);
            this.grpTemplates.TabIndex = 4;
            this.grpTemplates.TabStop = false;
            this.grpTemplates.Text = "Action templates";
            // 
            // rdoTemplatesDefault
            // 
            this.rdoTemplatesDefault.AutoSize = true;
            this.rdoTemplatesDefault.Location = new System.Drawing.Point(12, 20);
            this.rdoTemplatesDefault.Name = "rdoTemplatesDefault";
            this.rdoTemplatesDefault.TabIndex = 1;
            this.rdoTemplatesDefault.TabStop = true;
            this.rdoTemplatesDefault.Text = "Default folder (Templates beside the program)";
            this.rdoTemplatesDefault.UseVisualStyleBackColor = true;
            // 
            // rdoTemplatesCustom
            // 
            this.rdoTemplatesCustom.AutoSize = true;
            this.rdoTemplatesCustom.Location = new System.Drawing.Point(12, 45);
            this.rdoTemplatesCustom.Name = "rdoTemplatesCustom";
            this.rdoTemplatesCustom.TabIndex = 2;
            this.rdoTemplatesCustom.TabStop = true;
            this.rdoTemplatesCustom.Text = "Folder:";
            this.rdoTemplatesCustom.UseVisualStyleBackColor = true;
            this.rdoTemplatesCustom.CheckedChanged += new System.EventHandler(this.rdoTemplatesCustom_CheckedChanged);
            // 
            // txtTemplateDirectory
            // 
            this.txtTemplateDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTemplateDirectory.Location = new System.Drawing.Point(80, 44);
            this.txtTemplateDirectory.Name = "txtTemplateDirectory";
            this.txtTemplateDirectory.Size = new System.Drawing.Size(272, 20);
            this.txtTemplateDirectory.TabIndex = 3;
            this.txtTemplateDirectory.Tag = "IGNORE_LANGUAGE";
            // 
            // btnBrowseTemplateDirectory
            // 
            this.btnBrowseTemplateDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseTemplateDirectory.Location = new System.Drawing.Point(356, 43);
            this.btnBrowseTemplateDirectory.Name = "btnBrowseTemplateDirectory";
            this.btnBrowseTemplateDirectory.Size = new System.Drawing.Size(28, 23);
            this.btnBrowseTemplateDirectory.TabIndex = 4;
            this.btnBrowseTemplateDirectory.Text = "...";
            this.btnBrowseTemplateDirectory.UseVisualStyleBackColor = true;
            this.btnBrowseTemplateDirectory.Click += new System.EventHandler(this.btnBrowseTemplateDirectory_Click);
            // 
            // btnResetToDefaults
            // 
            this.btnResetToDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetToDefaults.Location = new System.Drawing.Point(12, 302);
            this.btnResetToDefaults.Name = "btnResetToDefaults";
            this.btnResetToDefaults.Size = new System.Drawing.Size(140, 23);
            this.btnResetToDefaults.TabIndex = 5;
            this.btnResetToDefaults.Text = "&Reset all settings";
            this.btnResetToDefaults.UseVisualStyleBackColor = true;
            this.btnResetToDefaults.Click += new System.EventHandler(this.btnResetToDefaults_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(202, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(308, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ValvivelOptionsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 337);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.grpDelete);
            this.Controls.Add(this.grpAutoSave);
            this.Controls.Add(this.grpTemplates);
            this.Controls.Add(this.btnResetToDefaults);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValvivelOptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpDelete.ResumeLayout(false);
            this.grpDelete.PerformLayout();
            this.grpAutoSave.ResumeLayout(false);
            this.grpAutoSave.PerformLayout();
            this.grpTemplates.ResumeLayout(false);
            this.grpTemplates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoSaveInterval)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.CheckBox chkCheckForNewVersion;
        private System.Windows.Forms.CheckBox chkShowToolTips;
        private System.Windows.Forms.GroupBox grpDelete;
        private System.Windows.Forms.CheckBox chkDeleteActionsAsk;
        private System.Windows.Forms.CheckBox chkDeletePhasesAsk;
        private System.Windows.Forms.GroupBox grpAutoSave;
        private System.Windows.Forms.CheckBox chkAutoSaveEnabled;
        private System.Windows.Forms.NumericUpDown numAutoSaveInterval;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.GroupBox grpTemplates;
        private System.Windows.Forms.RadioButton rdoTemplatesDefault;
        private System.Windows.Forms.RadioButton rdoTemplatesCustom;
        private System.Windows.Forms.TextBox txtTemplateDirectory;
        private System.Windows.Forms.Button btnBrowseTemplateDirectory;
        private System.Windows.Forms.Button btnResetToDefaults;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog dlgTemplateDirectory;
    }
}
