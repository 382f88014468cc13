namespace VALVIVEL.PrireVan.Gui.Forms
{
    partial class ValvivelGroupTriggerEditorForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.edtTrigger = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTriggerEditor();
            this.grpRunningLight = new System.Windows.Forms.GroupBox();
            this.edtRunningLight = new VALVIVEL.PrireVan.Gui.Editors.GroupAction.ValvivelGroupActionEditorRunningLight();
            this.edtDuration = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTaskDurationEditor();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlEditor.SuspendLayout();
            this.grpRunningLight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEditor.BackColor = System.Drawing.SystemColors.Window;
            this.pnlEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEditor.Controls.Add(this.lblLabel);
            this.pnlEditor.Controls.Add(this.txtLabel);
            this.pnlEditor.Controls.Add(this.lblType);
            this.pnlEditor.Controls.Add(this.cboType);
            this.pnlEditor.Controls.Add(this.edtTrigger);
            this.pnlEditor.Controls.Add(this.grpRunningLight);
            this.pnlEditor.Location = new System.Drawing.Point(12, 12);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(914, 688);
            this.pnlEditor.TabIndex = 0;
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel.Location = new System.Drawing.Point(5, 8);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(125, 13);
            this.lblLabel.TabIndex = 1;
            this.lblLabel.Text = "Group trigger label:";
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(8, 24);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(426, 20);
            this.txtLabel.TabIndex = 10;
            this.txtLabel.TextChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(5, 51);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(121, 13);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Group trigger type:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(8, 67);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(426, 21);
            this.cboType.TabIndex = 20;
            this.cboType.Tag = "IGNORE_LANGUAGE";
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // edtTrigger
            // 
            this.edtTrigger.Location = new System.Drawing.Point(5, 95);
            this.edtTrigger.Name = "edtTrigger";
            this.edtTrigger.Size = new System.Drawing.Size(432, 280);
            this.edtTrigger.TabIndex = 30;
            // 
            // grpRunningLight
            // 
            this.grpRunningLight.Controls.Add(this.edtRunningLight);
            this.grpRunningLight.Controls.Add(this.edtDuration);
            this.grpRunningLight.Location = new System.Drawing.Point(452, 3);
            this.grpRunningLight.Name = "grpRunningLight";
            this.grpRunningLight.Size = new System.Drawing.Size(454, 680);
            this.grpRunningLight.TabIndex = 40;
            this.grpRunningLight.TabStop = false;
            this.grpRunningLight.Text = "Running light";
            // 
            // edtRunningLight
            // 
            this.edtRunningLight.Location = new System.Drawing.Point(8, 18);
            this.edtRunningLight.Name = "edtRunningLight";
            this.edtRunningLight.Size = new System.Drawing.Size(438, 330);
            this.edtRunningLight.TabIndex = 10;
            // 
            // edtDuration
            // 
            this.edtDuration.Location = new System.Drawing.Point(8, 354);
            this.edtDuration.Name = "edtDuration";
            this.edtDuration.Size = new System.Drawing.Size(432, 303);
            this.edtDuration.TabIndex = 20;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(726, 708);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(829, 708);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ValvivelGroupTriggerEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(938, 743);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlEditor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValvivelGroupTriggerEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group trigger editor";
            this.grpRunningLight.ResumeLayout(false);
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlEditor;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private VALVIVEL.PrireVan.Gui.Editors.ValvivelTriggerEditor edtTrigger;
        private System.Windows.Forms.GroupBox grpRunningLight;
        private VALVIVEL.PrireVan.Gui.Editors.GroupAction.ValvivelGroupActionEditorRunningLight edtRunningLight;
        private VALVIVEL.PrireVan.Gui.Editors.ValvivelTaskDurationEditor edtDuration;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
