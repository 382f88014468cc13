namespace VALVIVEL.PrireVan.Gui.Editors
{
    partial class ValvivelTaskEditor
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.lblOptions = new System.Windows.Forms.Label();
            this.chkRandomStartPhase = new System.Windows.Forms.CheckBox();
            this.chkBounceBackPhases = new System.Windows.Forms.CheckBox();
            this.lblPhases = new System.Windows.Forms.Label();
            this.pnlPhases = new VALVIVEL.PrireVan.Gui.Panels.ValvivelLedPhasePanel();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.trkSpeed = new System.Windows.Forms.TrackBar();
            this.lblSpeedValue = new System.Windows.Forms.Label();
            this.chkSpeedIgnoreFirstRun = new System.Windows.Forms.CheckBox();
            this.edtDuration = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTaskDurationEditor();
            ((System.ComponentModel.ISupportInitialize)(this.trkSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel.Location = new System.Drawing.Point(0, 3);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(83, 13);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.Text = "Action label:";
            // 
            // txtLabel
            // 
            this.txtLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLabel.Location = new System.Drawing.Point(3, 19);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(426, 20);
            this.txtLabel.TabIndex = 10;
            this.txtLabel.TextChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptions.Location = new System.Drawing.Point(0, 46);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(95, 13);
            this.lblOptions.TabIndex = 1;
            this.lblOptions.Text = "Action options:";
            // 
            // chkRandomStartPhase
            // 
            this.chkRandomStartPhase.AutoSize = true;
            this.chkRandomStartPhase.Location = new System.Drawing.Point(3, 62);
            this.chkRandomStartPhase.Name = "chkRandomStartPhase";
            this.chkRandomStartPhase.Size = new System.Drawing.Size(231, 17);
            this.chkRandomStartPhase.TabIndex = 20;
            this.chkRandomStartPhase.Text = "Start with a randomly chosen phase";
            this.chkRandomStartPhase.UseVisualStyleBackColor = true;
            this.chkRandomStartPhase.CheckedChanged += new System.EventHandler(this.chkRandomStartPhase_CheckedChanged);
            // 
            // chkBounceBackPhases
            // 
            this.chkBounceBackPhases.AutoSize = true;
            this.chkBounceBackPhases.Location = new System.Drawing.Point(3, 85);
            this.chkBounceBackPhases.Name = "chkBounceBackPhases";
            this.chkBounceBackPhases.Size = new System.Drawing.Size(283, 17);
            this.chkBounceBackPhases.TabIndex = 30;
            this.chkBounceBackPhases.Text = "Run the phases backwards after the last one (bounce)";
            this.chkBounceBackPhases.UseVisualStyleBackColor = true;
            this.chkBounceBackPhases.CheckedChanged += new System.EventHandler(this.chkBounceBackPhases_CheckedChanged);
            // 
            // lblPhases
            // 
            this.lblPhases.AutoSize = true;
            this.lblPhases.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhases.Location = new System.Drawing.Point(0, 108);
            this.lblPhases.Name = "lblPhases";
            this.lblPhases.Size = new System.Drawing.Size(75, 13);
            this.lblPhases.TabIndex = 2;
            this.lblPhases.Text = "LED phases:";
            // 
            // pnlPhases
            // 
            this.pnlPhases.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPhases.Location = new System.Drawing.Point(3, 124);
            this.pnlPhases.Name = "pnlPhases";
            this.pnlPhases.Size = new System.Drawing.Size(426, 160);
            this.pnlPhases.TabIndex = 40;
            this.pnlPhases.PhasesChanged += new System.EventHandler(this.pnlPhases_PhasesChanged);
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpeed.Location = new System.Drawing.Point(0, 290);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(82, 13);
            this.lblSpeed.TabIndex = 3;
            this.lblSpeed.Text = "Phase speed:";
            // 
            // trkSpeed
            // 
            this.trkSpeed.AutoSize = false;
            this.trkSpeed.LargeChange = 25;
            this.trkSpeed.Location = new System.Drawing.Point(3, 306);
            this.trkSpeed.Maximum = 400;
            this.trkSpeed.Minimum = 25;
            this.trkSpeed.Name = "trkSpeed";
            this.trkSpeed.Size = new System.Drawing.Size(150, 30);
            this.trkSpeed.SmallChange = 5;
            this.trkSpeed.TabIndex = 50;
            this.trkSpeed.TickFrequency = 25;
            this.trkSpeed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkSpeed.Value = 100;
            this.trkSpeed.ValueChanged += new System.EventHandler(this.trkSpeed_ValueChanged);
            // 
            // lblSpeedValue
            // 
            this.lblSpeedValue.Location = new System.Drawing.Point(156, 310);
            this.lblSpeedValue.Name = "lblSpeedValue";
            this.lblSpeedValue.Size = new System.Drawing.Size(40, 13);
            this.lblSpeedValue.TabIndex = 4;
            this.lblSpeedValue.Tag = "IGNORE_LANGUAGE";
            this.lblSpeedValue.Text = "100%";
            // 
            // chkSpeedIgnoreFirstRun
            // 
            this.chkSpeedIgnoreFirstRun.AutoSize = true;
            this.chkSpeedIgnoreFirstRun.Location = new System.Drawing.Point(200, 309);
            this.chkSpeedIgnoreFirstRun.Name = "chkSpeedIgnoreFirstRun";
            this.chkSpeedIgnoreFirstRun.Size = new System.Drawing.Size(159, 17);
            this.chkSpeedIgnoreFirstRun.TabIndex = 60;
            this.chkSpeedIgnoreFirstRun.Text = "Keep first-run-only phases";
            this.chkSpeedIgnoreFirstRun.UseVisualStyleBackColor = true;
            this.chkSpeedIgnoreFirstRun.CheckedChanged += new System.EventHandler(this.chkSpeedIgnoreFirstRun_CheckedChanged);
            // 
            // edtDuration
            // 
            this.edtDuration.Location = new System.Drawing.Point(0, 342);
            this.edtDuration.Name = "edtDuration";
            this.edtDuration.Size = new System.Drawing.Size(432, 303);
            this.edtDuration.TabIndex = 70;
            // 
            // ValvivelTaskEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtDuration);
            this.Controls.Add(this.chkSpeedIgnoreFirstRun);
            this.Controls.Add(this.lblSpeedValue);
            this.Controls.Add(this.trkSpeed);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.pnlPhases);
            this.Controls.Add(this.lblPhases);
            this.Controls.Add(this.chkBounceBackPhases);
            this.Controls.Add(this.chkRandomStartPhase);
            this.Controls.Add(this.lblOptions);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.lblLabel);
            this.Name = "ValvivelTaskEditor";
            this.Size = new System.Drawing.Size(432, 675);
            ((System.ComponentModel.ISupportInitialize)(this.trkSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label lblOptions;
        private System.Windows.Forms.CheckBox chkRandomStartPhase;
        private System.Windows.Forms.CheckBox chkBounceBackPhases;
        private System.Windows.Forms.Label lblPhases;
        private VALVIVEL.PrireVan.Gui.Panels.ValvivelLedPhasePanel pnlPhases;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.TrackBar trkSpeed;
        private System.Windows.Forms.Label lblSpeedValue;
        private System.Windows.Forms.CheckBox chkSpeedIgnoreFirstRun;
        private ValvivelTaskDurationEditor edtDuration;
    }
}
