namespace VALVIVEL.PrireVan.Gui.Editors.GroupAction
{
    partial class ValvivelGroupActionEditorRunningLight
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.selPins = new VALVIVEL.PrireVan.Gui.Editors.ValvivelPinSelector();
            this.lblBrightnessOn = new System.Windows.Forms.Label();
            this.numBrightnessOn = new VALVIVEL.PrireVan.Gui.Editors.ValvivelPercentEditor();
            this.lblBrightnessOff = new System.Windows.Forms.Label();
            this.numBrightnessOff = new VALVIVEL.PrireVan.Gui.Editors.ValvivelPercentEditor();
            this.lblLoopDuration = new System.Windows.Forms.Label();
            this.timLoopDuration = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor();
            this.chkFade = new System.Windows.Forms.CheckBox();
            this.chkBounce = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // selPins
            // 
            this.selPins.Location = new System.Drawing.Point(0, 0);
            this.selPins.Name = "selPins";
            this.selPins.Size = new System.Drawing.Size(438, 236);
            this.selPins.TabIndex = 10;
            // 
            // lblBrightnessOn
            // 
            this.lblBrightnessOn.AutoSize = true;
            this.lblBrightnessOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrightnessOn.Location = new System.Drawing.Point(0, 242);
            this.lblBrightnessOn.Name = "lblBrightnessOn";
            this.lblBrightnessOn.Size = new System.Drawing.Size(89, 13);
            this.lblBrightnessOn.TabIndex = 1;
            this.lblBrightnessOn.Text = "On brightness:";
            // 
            // numBrightnessOn
            // 
            this.numBrightnessOn.Location = new System.Drawing.Point(3, 258);
            this.numBrightnessOn.Name = "numBrightnessOn";
            this.numBrightnessOn.Size = new System.Drawing.Size(77, 21);
            this.numBrightnessOn.TabIndex = 20;
            // 
            // lblBrightnessOff
            // 
            this.lblBrightnessOff.AutoSize = true;
            this.lblBrightnessOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrightnessOff.Location = new System.Drawing.Point(147, 242);
            this.lblBrightnessOff.Name = "lblBrightnessOff";
            this.lblBrightnessOff.Size = new System.Drawing.Size(90, 13);
            this.lblBrightnessOff.TabIndex = 2;
            this.lblBrightnessOff.Text = "Off brightness:";
            // 
            // numBrightnessOff
            // 
            this.numBrightnessOff.Location = new System.Drawing.Point(150, 258);
            this.numBrightnessOff.Name = "numBrightnessOff";
            this.numBrightnessOff.Size = new System.Drawing.Size(77, 21);
            this.numBrightnessOff.TabIndex = 30;
            // 
            // lblLoopDuration
            // 
            this.lblLoopDuration.AutoSize = true;
            this.lblLoopDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoopDuration.Location = new System.Drawing.Point(294, 242);
            this.lblLoopDuration.Name = "lblLoopDuration";
            this.lblLoopDuration.Size = new System.Drawing.Size(90, 13);
            this.lblLoopDuration.TabIndex = 3;
            this.lblLoopDuration.Text = "Loop duration:";
            // 
            // timLoopDuration
            // 
            this.timLoopDuration.Location = new System.Drawing.Point(297, 258);
            this.timLoopDuration.Name = "timLoopDuration";
            this.timLoopDuration.Size = new System.Drawing.Size(77, 21);
            this.timLoopDuration.TabIndex = 40;
            // 
            // chkFade
            // 
            this.chkFade.AutoSize = true;
            this.chkFade.Location = new System.Drawing.Point(3, 287);
            this.chkFade.Name = "chkFade";
            this.chkFade.Size = new System.Drawing.Size(112, 17);
            this.chkFade.TabIndex = 50;
            this.chkFade.Text = "Fade the channels";
            this.chkFade.UseVisualStyleBackColor = true;
            // 
            // chkBounce
            // 
            this.chkBounce.AutoSize = true;
            this.chkBounce.Location = new System.Drawing.Point(150, 287);
            this.chkBounce.Name = "chkBounce";
            this.chkBounce.Size = new System.Drawing.Size(182, 17);
            this.chkBounce.TabIndex = 60;
            this.chkBounce.Text = "Bounce back at the last channel";
            this.chkBounce.UseVisualStyleBackColor = true;
            // 
            // ValvivelGroupActionEditorRunningLight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkBounce);
            this.Controls.Add(this.chkFade);
            this.Controls.Add(this.timLoopDuration);
            this.Controls.Add(this.lblLoopDuration);
            this.Controls.Add(this.numBrightnessOff);
            this.Controls.Add(this.lblBrightnessOff);
            this.Controls.Add(this.numBrightnessOn);
            this.Controls.Add(this.lblBrightnessOn);
            this.Controls.Add(this.selPins);
            this.Name = "ValvivelGroupActionEditorRunningLight";
            this.Size = new System.Drawing.Size(438, 330);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VALVIVEL.PrireVan.Gui.Editors.ValvivelPinSelector selPins;
        private System.Windows.Forms.Label lblBrightnessOn;
        private VALVIVEL.PrireVan.Gui.Editors.ValvivelPercentEditor numBrightnessOn;
        private System.Windows.Forms.Label lblBrightnessOff;
        private VALVIVEL.PrireVan.Gui.Editors.ValvivelPercentEditor numBrightnessOff;
        private System.Windows.Forms.Label lblLoopDuration;
        private VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor timLoopDuration;
        private System.Windows.Forms.CheckBox chkFade;
        private System.Windows.Forms.CheckBox chkBounce;
    }
}
