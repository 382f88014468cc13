namespace VALVIVEL.PrireVan.Gui.Editors
{
    partial class ValvivelTriggerEditor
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cboTriggerType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDelay = new System.Windows.Forms.Label();
            this.lblRandom1 = new System.Windows.Forms.Label();
            this.lblRandom2 = new System.Windows.Forms.Label();
            this.lblInputValue = new System.Windows.Forms.Label();
            this.lblRandomStartPhase = new System.Windows.Forms.Label();
            this.cboRandomStartPhase = new System.Windows.Forms.ComboBox();
            this.lblGroupTrigger = new System.Windows.Forms.Label();
            this.chkResetDuration = new System.Windows.Forms.CheckBox();
            this.numInputValue = new VALVIVEL.PrireVan.Gui.Editors.ValvivelPercentEditor();
            this.timRandom2 = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeSpanEditor();
            this.timRandom1 = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeSpanEditor();
            this.timDelay = new VALVIVEL.PrireVan.Gui.Editors.ValvivelMultiTimeEditor();
            this.SuspendLayout();
            // 
            // cboTriggerType
            // 
            this.cboTriggerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerType.FormattingEnabled = true;
            this.cboTriggerType.Location = new System.Drawing.Point(3, 19);
            this.cboTriggerType.Name = "cboTriggerType";
            this.cboTriggerType.Size = new System.Drawing.Size(426, 21);
            this.cboTriggerType.TabIndex = 10;
            this.cboTriggerType.SelectedIndexChanged += new System.EventHandler(this.cboTrigger_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Trigger type:";
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelay.Location = new System.Drawing.Point(0, 89);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(43, 13);
            this.lblDelay.TabIndex = 4;
            this.lblDelay.Text = "Delay:";
            // 
            // lblRandom1
            // 
            this.lblRandom1.AutoSize = true;
            this.lblRandom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRandom1.Location = new System.Drawing.Point(0, 153);
            this.lblRandom1.Name = "lblRandom1";
            this.lblRandom1.Size = new System.Drawing.Size(190, 13);
            this.lblRandom1.TabIndex = 5;
            this.lblRandom1.Text = "Random timespan for activation:";
            // 
            // lblRandom2
            // 
            this.lblRandom2.AutoSize = true;
            this.lblRandom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRandom2.Location = new System.Drawing.Point(0, 196);
            this.lblRandom2.Name = "lblRandom2";
            this.lblRandom2.Size = new System.Drawing.Size(204, 13);
            this.lblRandom2.TabIndex = 7;
            this.lblRandom2.Text = "Random timespan for deactivation:";
            // 
            // lblInputValue
            // 
            this.lblInputValue.AutoSize = true;
            this.lblInputValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputValue.Location = new System.Drawing.Point(0, 46);
            this.lblInputValue.Name = "lblInputValue";
            this.lblInputValue.Size = new System.Drawing.Size(189, 13);
            this.lblInputValue.TabIndex = 14;
            this.lblInputValue.Text = "Hand controller threshold value:";
            // 
            // lblRandomStartPhase
            // 
            this.lblRandomStartPhase.AutoSize = true;
            this.lblRandomStartPhase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRandomStartPhase.Location = new System.Drawing.Point(0, 239);
            this.lblRandomStartPhase.Name = "lblRandomStartPhase";
            this.lblRandomStartPhase.Size = new System.Drawing.Size(87, 13);
            this.lblRandomStartPhase.TabIndex = 16;
            this.lblRandomStartPhase.Text = "Starting state:";
            // 
            // cboRandomStartPhase
            // 
            this.cboRandomStartPhase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRandomStartPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRandomStartPhase.FormattingEnabled = true;
            this.cboRandomStartPhase.Location = new System.Drawing.Point(3, 255);
            this.cboRandomStartPhase.Name = "cboRandomStartPhase";
            this.cboRandomStartPhase.Size = new System.Drawing.Size(426, 21);
            this.cboRandomStartPhase.TabIndex = 50;
            this.cboRandomStartPhase.SelectedIndexChanged += new System.EventHandler(this.cboRandomStartPhase_SelectedIndexChanged);
            // 
            // lblGroupTrigger
            // 
            this.lblGroupTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupTrigger.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblGroupTrigger.Location = new System.Drawing.Point(3, 46);
            this.lblGroupTrigger.Name = "lblGroupTrigger";
            this.lblGroupTrigger.Size = new System.Drawing.Size(426, 230);
            this.lblGroupTrigger.TabIndex = 61;
            this.lblGroupTrigger.Text = "Group triggers can't be edited in the action editor. To edit a group trigger, please select the tab 'Group triggers' in the main window.";
            this.lblGroupTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGroupTrigger.Visible = false;
            // 
            // chkResetDuration
            // 
            this.chkResetDuration.AutoSize = true;
            this.chkResetDuration.Location = new System.Drawing.Point(132, 65);
            this.chkResetDuration.Name = "chkResetDuration";
            this.chkResetDuration.Size = new System.Drawing.Size(252, 17);
            this.chkResetDuration.TabIndex = 62;
            this.chkResetDuration.Text = "Reset action duration on every trigger activation";
            this.chkResetDuration.UseVisualStyleBackColor = true;
            this.chkResetDuration.CheckedChanged += new System.EventHandler(this.chkResetDuration_CheckedChanged);
            // 
            // numInputValue
            // 
            this.numInputValue.Location = new System.Drawing.Point(3, 62);
            this.numInputValue.MaximumValue = 100;
            this.numInputValue.MinimumValue = 0;
            this.numInputValue.Name = "numInputValue";
            this.numInputValue.Size = new System.Drawing.Size(77, 21);
            this.numInputValue.TabIndex = 60;
            this.numInputValue.Value = 0;
            this.numInputValue.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // timRandom2
            // 
            this.timRandom2.Location = new System.Drawing.Point(3, 212);
            this.timRandom2.MaximumValueMs = uint.MaxValue;
            this.timRandom2.MinimumValueMs = ((uint)(0u));
            this.timRandom2.Name = "timRandom2";
            this.timRandom2.Size = new System.Drawing.Size(166, 21);
            this.timRandom2.TabIndex = 40;
            this.timRandom2.Value1Ms = ((uint)(0u));
            this.timRandom2.Value2Ms = ((uint)(0u));
            // 
            // timRandom1
            // 
            this.timRandom1.Location = new System.Drawing.Point(3, 169);
            this.timRandom1.MaximumValueMs = uint.MaxValue;
            this.timRandom1.MinimumValueMs = ((uint)(0u));
            this.timRandom1.Name = "timRandom1";
            this.timRandom1.Size = new System.Drawing.Size(166, 21);
            this.timRandom1.TabIndex = 30;
            this.timRandom1.Value1Ms = ((uint)(0u));
            this.timRandom1.Value2Ms = ((uint)(0u));
            // 
            // timDelay
            // 
            this.timDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timDelay.FixedValueMs = ((uint)(0u));
            this.timDelay.Location = new System.Drawing.Point(3, 105);
            this.timDelay.MaximumValueMs = uint.MaxValue;
            this.timDelay.MinimumValueMs = ((uint)(0u));
            this.timDelay.Name = "timDelay";
            this.timDelay.RandomValue1Ms = ((uint)(0u));
            this.timDelay.RandomValue2Ms = ((uint)(0u));
            this.timDelay.Size = new System.Drawing.Size(426, 42);
            this.timDelay.TabIndex = 20;
            this.timDelay.TimeOption = VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeOption.NoTime;
            // 
            // ValvivelTriggerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkResetDuration);
            this.Controls.Add(this.numInputValue);
            this.Controls.Add(this.cboRandomStartPhase);
            this.Controls.Add(this.lblRandomStartPhase);
            this.Controls.Add(this.lblInputValue);
            this.Controls.Add(this.timRandom2);
            this.Controls.Add(this.lblRandom2);
            this.Controls.Add(this.timRandom1);
            this.Controls.Add(this.lblRandom1);
            this.Controls.Add(this.lblDelay);
            this.Controls.Add(this.timDelay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboTriggerType);
            this.Controls.Add(this.lblGroupTrigger);
            this.Name = "ValvivelTriggerEditor";
            this.Size = new System.Drawing.Size(432, 280);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboTriggerType;
        private System.Windows.Forms.Label label1;
        private ValvivelMultiTimeEditor timDelay;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.Label lblRandom1;
        private ValvivelTimeSpanEditor timRandom1;
        private ValvivelTimeSpanEditor timRandom2;
        private System.Windows.Forms.Label lblRandom2;
        private System.Windows.Forms.Label lblInputValue;
        private System.Windows.Forms.Label lblRandomStartPhase;
        private System.Windows.Forms.ComboBox cboRandomStartPhase;
        private ValvivelPercentEditor numInputValue;
        private System.Windows.Forms.Label lblGroupTrigger;
        private System.Windows.Forms.CheckBox chkResetDuration;
    }
}
