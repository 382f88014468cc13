namespace VALVIVEL.PrireVan.Gui.Editors
{
    partial class ValvivelMultiTimeEditor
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
            this.optNoTime = new System.Windows.Forms.RadioButton();
            this.optFixedTime = new System.Windows.Forms.RadioButton();
            this.optRandomTime = new System.Windows.Forms.RadioButton();
            this.timFixedTime = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor();
            this.timRandomTime = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeSpanEditor();
            this.SuspendLayout();
            // 
            // optNoTime
            // 
            this.optNoTime.AutoSize = true;
            this.optNoTime.Location = new System.Drawing.Point(0, 0);
            this.optNoTime.Name = "optNoTime";
            this.optNoTime.Size = new System.Drawing.Size(63, 17);
            this.optNoTime.TabIndex = 1;
            this.optNoTime.TabStop = true;
            this.optNoTime.Tag = "IGNORE_LANGUAGE";
            this.optNoTime.Text = "NoTime";
            this.optNoTime.UseVisualStyleBackColor = true;
            // 
            // optFixedTime
            // 
            this.optFixedTime.AutoSize = true;
            this.optFixedTime.Location = new System.Drawing.Point(130, 0);
            this.optFixedTime.Name = "optFixedTime";
            this.optFixedTime.Size = new System.Drawing.Size(74, 17);
            this.optFixedTime.TabIndex = 2;
            this.optFixedTime.TabStop = true;
            this.optFixedTime.Tag = "IGNORE_LANGUAGE";
            this.optFixedTime.Text = "FixedTime";
            this.optFixedTime.UseVisualStyleBackColor = true;
            // 
            // optRandomTime
            // 
            this.optRandomTime.AutoSize = true;
            this.optRandomTime.Location = new System.Drawing.Point(260, 0);
            this.optRandomTime.Name = "optRandomTime";
            this.optRandomTime.Size = new System.Drawing.Size(89, 17);
            this.optRandomTime.TabIndex = 3;
            this.optRandomTime.TabStop = true;
            this.optRandomTime.Tag = "IGNORE_LANGUAGE";
            this.optRandomTime.Text = "RandomTime";
            this.optRandomTime.UseVisualStyleBackColor = true;
            // 
            // timFixedTime
            // 
            this.timFixedTime.Location = new System.Drawing.Point(130, 21);
            this.timFixedTime.Name = "timFixedTime";
            this.timFixedTime.Size = new System.Drawing.Size(77, 21);
            this.timFixedTime.TabIndex = 4;
            this.timFixedTime.Tag = "IGNORE_LANGUAGE";
            this.timFixedTime.ValueMs = ((uint)(0u));
            // 
            // timRandomTime
            // 
            this.timRandomTime.Location = new System.Drawing.Point(260, 21);
            this.timRandomTime.Name = "timRandomTime";
            this.timRandomTime.Size = new System.Drawing.Size(166, 21);
            this.timRandomTime.TabIndex = 5;
            this.timRandomTime.Tag = "IGNORE_LANGUAGE";
            this.timRandomTime.Value1Ms = ((uint)(0u));
            this.timRandomTime.Value2Ms = ((uint)(0u));
            // 
            // ValvivelMultiTimeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timRandomTime);
            this.Controls.Add(this.timFixedTime);
            this.Controls.Add(this.optRandomTime);
            this.Controls.Add(this.optFixedTime);
            this.Controls.Add(this.optNoTime);
            this.Name = "ValvivelMultiTimeEditor";
            this.Size = new System.Drawing.Size(426, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton optNoTime;
        private System.Windows.Forms.RadioButton optFixedTime;
        private System.Windows.Forms.RadioButton optRandomTime;
        private ValvivelTimeEditor timFixedTime;
        private ValvivelTimeSpanEditor timRandomTime;
    }
}
