namespace VALVIVEL.PrireVan.Gui.Editors
{
    partial class ValvivelMultiPercentEditor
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
            this.optFixedValue = new System.Windows.Forms.RadioButton();
            this.optRandomValue = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numFixedValue = new ValvivelPercentEditor();
            this.numRandomValue1 = new ValvivelPercentEditor();
            this.numRandomValue2 = new ValvivelPercentEditor();
            this.SuspendLayout();
            // 
            // optFixedValue
            // 
            this.optFixedValue.AutoSize = true;
            this.optFixedValue.Location = new System.Drawing.Point(0, 0);
            this.optFixedValue.Name = "optFixedValue";
            this.optFixedValue.Size = new System.Drawing.Size(77, 17);
            this.optFixedValue.TabIndex = 1;
            this.optFixedValue.TabStop = true;
            this.optFixedValue.Tag = "IGNORE_LANGUAGE";
            this.optFixedValue.Text = "FixedValue";
            this.optFixedValue.UseVisualStyleBackColor = true;
            // 
            // optRandomValue
            // 
            this.optRandomValue.AutoSize = true;
            this.optRandomValue.Location = new System.Drawing.Point(130, 0);
            this.optRandomValue.Name = "optRandomValue";
            this.optRandomValue.Size = new System.Drawing.Size(92, 17);
            this.optRandomValue.TabIndex = 2;
            this.optRandomValue.TabStop = true;
            this.optRandomValue.Tag = "IGNORE_LANGUAGE";
            this.optRandomValue.Text = "RandomValue";
            this.optRandomValue.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(208, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 13;
            this.label1.Tag = "IGNORE_LANGUAGE";
            this.label1.Text = "-";
            // 
            // numFixedValue
            // 
            this.numFixedValue.Location = new System.Drawing.Point(0, 21);
            this.numFixedValue.Name = "numFixedValue";
            this.numFixedValue.Size = new System.Drawing.Size(77, 21);
            this.numFixedValue.TabIndex = 3;
            this.numFixedValue.Tag = "IGNORE_LANGUAGE";
            this.numFixedValue.Value = 0;
            // 
            // numRandomValue1
            // 
            this.numRandomValue1.Location = new System.Drawing.Point(130, 21);
            this.numRandomValue1.Name = "numRandomValue1";
            this.numRandomValue1.Size = new System.Drawing.Size(77, 21);
            this.numRandomValue1.TabIndex = 4;
            this.numRandomValue1.Tag = "IGNORE_LANGUAGE";
            this.numRandomValue1.Value = 0;
            // 
            // numRandomValue2
            // 
            this.numRandomValue2.Location = new System.Drawing.Point(219, 21);
            this.numRandomValue2.Name = "numRandomValue2";
            this.numRandomValue2.Size = new System.Drawing.Size(77, 21);
            this.numRandomValue2.TabIndex = 5;
            this.numRandomValue2.Tag = "IGNORE_LANGUAGE";
            this.numRandomValue2.Value = 0;
            // 
            // ValvivelMultiPercentEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numRandomValue2);
            this.Controls.Add(this.numRandomValue1);
            this.Controls.Add(this.numFixedValue);
            this.Controls.Add(this.optRandomValue);
            this.Controls.Add(this.optFixedValue);
            this.Controls.Add(this.label1);
            this.Name = "ValvivelMultiPercentEditor";
            this.Size = new System.Drawing.Size(296, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton optFixedValue;
        private System.Windows.Forms.RadioButton optRandomValue;
        private System.Windows.Forms.Label label1;
        private ValvivelPercentEditor numFixedValue;
        private ValvivelPercentEditor numRandomValue1;
        private ValvivelPercentEditor numRandomValue2;
    }
}
