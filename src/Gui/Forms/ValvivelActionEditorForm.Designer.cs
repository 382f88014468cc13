namespace VALVIVEL.PrireVan.Gui.Forms
{
    partial class ValvivelActionEditorForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.edtTrigger = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTriggerEditor();
            this.lblTemplates = new System.Windows.Forms.Label();
            this.cboTemplates = new System.Windows.Forms.ComboBox();
            this.btnApplyTemplate = new System.Windows.Forms.Button();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.edtTask = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTaskEditor();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEditor.BackColor = System.Drawing.SystemColors.Window;
            this.pnlEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEditor.Controls.Add(this.edtTrigger);
            this.pnlEditor.Controls.Add(this.lblTemplates);
            this.pnlEditor.Controls.Add(this.cboTemplates);
            this.pnlEditor.Controls.Add(this.btnApplyTemplate);
            this.pnlEditor.Controls.Add(this.btnSaveTemplate);
            this.pnlEditor.Controls.Add(this.edtTask);
            this.pnlEditor.Location = new System.Drawing.Point(12, 12);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(896, 687);
            this.pnlEditor.TabIndex = 0;
            // 
            // edtTrigger
            // 
            this.edtTrigger.Location = new System.Drawing.Point(5, 5);
            this.edtTrigger.Name = "edtTrigger";
            this.edtTrigger.Size = new System.Drawing.Size(432, 280);
            this.edtTrigger.TabIndex = 10;
            // 
            // lblTemplates
            // 
            this.lblTemplates.AutoSize = true;
            this.lblTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplates.Location = new System.Drawing.Point(5, 295);
            this.lblTemplates.Name = "lblTemplates";
            this.lblTemplates.Size = new System.Drawing.Size(109, 13);
            this.lblTemplates.TabIndex = 1;
            this.lblTemplates.Text = "Action templates:";
            // 
            // cboTemplates
            // 
            this.cboTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplates.FormattingEnabled = true;
            this.cboTemplates.Location = new System.Drawing.Point(8, 311);
            this.cboTemplates.Name = "cboTemplates";
            this.cboTemplates.Size = new System.Drawing.Size(426, 21);
            this.cboTemplates.TabIndex = 20;
            this.cboTemplates.Tag = "IGNORE_LANGUAGE";
            // 
            // btnApplyTemplate
            // 
            this.btnApplyTemplate.Location = new System.Drawing.Point(8, 338);
            this.btnApplyTemplate.Name = "btnApplyTemplate";
            this.btnApplyTemplate.Size = new System.Drawing.Size(140, 23);
            this.btnApplyTemplate.TabIndex = 30;
            this.btnApplyTemplate.Text = "&Apply template";
            this.btnApplyTemplate.UseVisualStyleBackColor = true;
            this.btnApplyTemplate.Click += new System.EventHandler(this.btnApplyTemplate_Click);
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Location = new System.Drawing.Point(154, 338);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new System.Drawing.Size(140, 23);
            this.btnSaveTemplate.TabIndex = 40;
            this.btnSaveTemplate.Text = "&Save as template";
            this.btnSaveTemplate.UseVisualStyleBackColor = true;
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // edtTask
            // 
            this.edtTask.Location = new System.Drawing.Point(458, 5);
            this.edtTask.Name = "edtTask";
            this.edtTask.Size = new System.Drawing.Size(432, 675);
            this.edtTask.TabIndex = 50;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(708, 707);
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
            this.btnCancel.Location = new System.Drawing.Point(811, 707);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ValvivelActionEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(920, 742);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlEditor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValvivelActionEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Action editor";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlEditor;
        private VALVIVEL.PrireVan.Gui.Editors.ValvivelTriggerEditor edtTrigger;
        private System.Windows.Forms.Label lblTemplates;
        private System.Windows.Forms.ComboBox cboTemplates;
        private System.Windows.Forms.Button btnApplyTemplate;
        private System.Windows.Forms.Button btnSaveTemplate;
        private VALVIVEL.PrireVan.Gui.Editors.ValvivelTaskEditor edtTask;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
