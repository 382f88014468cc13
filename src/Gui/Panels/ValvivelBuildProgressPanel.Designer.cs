namespace VALVIVEL.PrireVan.Gui.Panels
{
	partial class ValvivelBuildProgressPanel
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
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvivelBuildProgressPanel));
			this.picStatus = new System.Windows.Forms.PictureBox();
			this.lblBuildStep = new System.Windows.Forms.Label();
			this.lblProgress = new System.Windows.Forms.Label();
			this.imlStatusIcons = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
			this.SuspendLayout();
			// 
			// picStatus
			// 
			this.picStatus.BackColor = System.Drawing.Color.Gainsboro;
			this.picStatus.Location = new System.Drawing.Point(3, 4);
			this.picStatus.Name = "picStatus";
			this.picStatus.Size = new System.Drawing.Size(16, 16);
			this.picStatus.TabIndex = 25;
			this.picStatus.TabStop = false;
			// 
			// lblBuildStep
			// 
			this.lblBuildStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBuildStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBuildStep.Location = new System.Drawing.Point(0, 0);
			this.lblBuildStep.Name = "lblBuildStep";
			this.lblBuildStep.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
			this.lblBuildStep.Size = new System.Drawing.Size(378, 24);
			this.lblBuildStep.TabIndex = 24;
			this.lblBuildStep.Tag = "IGNORE_LANGUAGE";
			this.lblBuildStep.Text = "lblBuildStep";
			this.lblBuildStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProgress
			// 
			this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblProgress.Location = new System.Drawing.Point(276, 1);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(100, 21);
			this.lblProgress.TabIndex = 26;
			this.lblProgress.Tag = "IGNORE_LANGUAGE";
			this.lblProgress.Text = "lblProgress";
			this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// imlStatusIcons
			// 
			this.imlStatusIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlStatusIcons.ImageStream")));
			this.imlStatusIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imlStatusIcons.Images.SetKeyName(0, "Reset");
			this.imlStatusIcons.Images.SetKeyName(1, "OK");
			this.imlStatusIcons.Images.SetKeyName(2, "Cancelled");
			this.imlStatusIcons.Images.SetKeyName(3, "Error");
			// 
			// ValvivelBuildProgressPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.picStatus);
			this.Controls.Add(this.lblBuildStep);
			this.Name = "ValvivelBuildProgressPanel";
			this.Size = new System.Drawing.Size(378, 24);
			this.Tag = "IGNORE_LANGUAGE";
			((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
		private System.Windows.Forms.ImageList imlStatusIcons;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.Label lblBuildStep;
		private System.Windows.Forms.PictureBox picStatus;
	}
}
