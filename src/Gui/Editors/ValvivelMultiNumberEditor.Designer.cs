namespace VALVIVEL.PrireVan.Gui.Editors
{
    partial class ValvivelMultiNumberEditor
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
            this.optNoNumber = new System.Windows.Forms.RadioButton();
            this.optFixedNumber = new System.Windows.Forms.RadioButton();
            this.optRandomNumber = new System.Windows.Forms.RadioButton();
            this.txtFixedNumber = new System.Windows.Forms.TextBox();
            this.txtRandomNumber1 = new System.Windows.Forms.TextBox();
            this.txtRandomNumber2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // optNoNumber
            // 
            this.optNoNumber.AutoSize = true;
            this.optNoNumber.Location = new System.Drawing.Point(0, 0);
            this.optNoNumber.Name = "optNoNumber";
            this.optNoNumber.Size = new System.Drawing.Size(76, 17);
            this.optNoNumber.TabIndex = 1;
            this.optNoNumber.TabStop = true;
            this.optNoNumber.Tag = "IGNORE_LANGUAGE";
            this.optNoNumber.Text = "NoNumber";
            this.optNoNumber.UseVisualStyleBackColor = true;
            // 
            // optFixedNumber
            // 
            this.optFixedNumber.AutoSize = true;
            this.optFixedNumber.Location = new System.Drawing.Point(130, 0);
            this.optFixedNumber.Name = "optFixedNumber";
            this.optFixedNumber.Size = new System.Drawing.Size(87, 17);
            this.optFixedNumber.TabIndex = 2;
            this.optFixedNumber.TabStop = true;
            this.optFixedNumber.Tag = "IGNORE_LANGUAGE";
            this.optFixedNumber.Text = "FixedNumber";
            this.optFixedNumber.UseVisualStyleBackColor = true;
            // 
            // optRandomNumber
            // 
            this.optRandomNumber.AutoSize = true;
            this.optRandomNumber.Location = new System.Drawing.Point(260, 0);
            this.optRandomNumber.Name = "optRandomNumber";
            this.optRandomNumber.Size = new System.Drawing.Size(102, 17);
            this.optRandomNumber.TabIndex = 3;
            this.optRandomNumber.TabStop = true;
            this.optRandomNumber.Tag = "IGNORE_LANGUAGE";
            this.optRandomNumber.Text = "RandomNumber";
            this.optRandomNumber.UseVisualStyleBackColor = true;
            // 
            // txtFixedNumber
            // 
            this.txtFixedNumber.Location = new System.Drawing.Point(130, 21);
            this.txtFixedNumber.Name = "txtFixedNumber";
            this.txtFixedNumber.Size = new System.Drawing.Size(77, 20);
            this.txtFixedNumber.TabIndex = 4;
            this.txtFixedNumber.Tag = "IGNORE_LANGUAGE";
            this.txtFixedNumber.Text = "0";
            this.txtFixedNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFixedNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtRandomNumber1
            // 
            this.txtRandomNumber1.Location = new System.Drawing.Point(260, 21);
            this.txtRandomNumber1.Name = "txtRandomNumber1";
            this.txtRandomNumber1.Size = new System.Drawing.Size(77, 20);
            this.txtRandomNumber1.TabIndex = 5;
            this.txtRandomNumber1.Tag = "IGNORE_LANGUAGE";
            this.txtRandomNumber1.Text = "0";
            this.txtRandomNumber1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRandomNumber1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtRandomNumber2
            // 
            this.txtRandomNumber2.Location = new System.Drawing.Point(349, 21);
            this.txtRandomNumber2.Name = "txtRandomNumber2";
            this.txtRandomNumber2.Size = new System.Drawing.Size(77, 20);
            this.txtRandomNumber2.TabIndex = 6;
            this.txtRandomNumber2.Tag = "IGNORE_LANGUAGE";
            this.txtRandomNumber2.Text = "0";
            this.txtRandomNumber2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRandomNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(339, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 13;
            this.label1.Tag = "IGNORE_LANGUAGE";
            this.label1.Text = "-";
            // 
            // ValvivelMultiNumberEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtRandomNumber2);
            this.Controls.Add(this.txtRandomNumber1);
            this.Controls.Add(this.txtFixedNumber);
            this.Controls.Add(this.optRandomNumber);
            this.Controls.Add(this.optFixedNumber);
            this.Controls.Add(this.optNoNumber);
            this.Controls.Add(this.label1);
            this.Name = "ValvivelMultiNumberEditor";
            this.Size = new System.Drawing.Size(427, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton optNoNumber;
        private System.Windows.Forms.RadioButton optFixedNumber;
        private System.Windows.Forms.RadioButton optRandomNumber;
        private System.Windows.Forms.TextBox txtFixedNumber;
        private System.Windows.Forms.TextBox txtRandomNumber1;
        private System.Windows.Forms.TextBox txtRandomNumber2;
        private System.Windows.Forms.Label label1;
    }
}
