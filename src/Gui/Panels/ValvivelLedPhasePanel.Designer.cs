namespace VALVIVEL.PrireVan.Gui.Panels
{
  partial class ValvivelLedPhasePanel
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvivelLedPhasePanel));
      this.lblHeader = new System.Windows.Forms.Label();
      this.barTools = new System.Windows.Forms.ToolStrip();
      this.btnEditPhase = new System.Windows.Forms.ToolStripButton();
      this.btnMovePhaseDown = new System.Windows.Forms.ToolStripButton();
      this.btnMovePhaseUp = new System.Windows.Forms.ToolStripButton();
      this.btnPaste = new System.Windows.Forms.ToolStripButton();
      this.btnCopy = new System.Windows.Forms.ToolStripButton();
      this.btnRemovePhase = new System.Windows.Forms.ToolStripButton();
      this.btnAddPhase = new System.Windows.Forms.ToolStripButton();
      this.lvwPhases = new System.Windows.Forms.ListView();
      this.barStatus = new System.Windows.Forms.StatusStrip();
      this.lblPhaseSummary = new System.Windows.Forms.ToolStripStatusLabel();
      this.barStatusFirstRun = new System.Windows.Forms.StatusStrip();
      this.lblPhaseSummaryFirstRun = new System.Windows.Forms.ToolStripStatusLabel();
      this.barTools.SuspendLayout();
      this.barStatus.SuspendLayout();
      this.barStatusFirstRun.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblHeader
      // 
      this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lblHeader.Location = new System.Drawing.Point(3, 0);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(105, 23);
      this.lblHeader.TabIndex = 0;
      this.lblHeader.Tag = "IGNORE_LANGUAGE";
      this.lblHeader.Text = "lblHeader";
      this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // barTools
      // 
      this.barTools.CanOverflow = false;
      this.barTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.barTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEditPhase,
            this.btnMovePhaseDown,
            this.btnMovePhaseUp,
            this.btnPaste,
            this.btnCopy,
            this.btnRemovePhase,
            this.btnAddPhase});
      this.barTools.Location = new System.Drawing.Point(0, 0);
      this.barTools.Name = "barTools";
      this.barTools.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.barTools.Size = new System.Drawing.Size(299, 25);
      this.barTools.TabIndex = 1;
      // 
      // btnEditPhase
      // 
      this.btnEditPhase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnEditPhase.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPhase.Image")));
      this.btnEditPhase.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnEditPhase.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnEditPhase.Name = "btnEditPhase";
      this.btnEditPhase.Size = new System.Drawing.Size(23, 22);
      this.btnEditPhase.Click += new System.EventHandler(this.btnEditPhase_Click);
      // 
      // btnMovePhaseDown
      // 
      this.btnMovePhaseDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnMovePhaseDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMovePhaseDown.Image")));
      this.btnMovePhaseDown.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnMovePhaseDown.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnMovePhaseDown.Name = "btnMovePhaseDown";
      this.btnMovePhaseDown.Size = new System.Drawing.Size(23, 22);
      this.btnMovePhaseDown.Click += new System.EventHandler(this.btnMovePhaseDown_Click);
      // 
      // btnMovePhaseUp
      // 
      this.btnMovePhaseUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnMovePhaseUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMovePhaseUp.Image")));
      this.btnMovePhaseUp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnMovePhaseUp.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnMovePhaseUp.Name = "btnMovePhaseUp";
      this.btnMovePhaseUp.Size = new System.Drawing.Size(23, 22);
      this.btnMovePhaseUp.Click += new System.EventHandler(this.btnMovePhaseUp_Click);
      // 
      // btnPaste
      // 
      this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
      this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnPaste.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnPaste.Name = "btnPaste";
      this.btnPaste.Size = new System.Drawing.Size(23, 22);
      this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
      // 
      // btnCopy
      // 
      this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
      this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnCopy.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Size = new System.Drawing.Size(23, 22);
      this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
      // 
      // btnRemovePhase
      // 
      this.btnRemovePhase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnRemovePhase.Image = ((System.Drawing.Image)(resources.GetObject("btnRemovePhase.Image")));
      this.btnRemovePhase.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnRemovePhase.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnRemovePhase.Name = "btnRemovePhase";
      this.btnRemovePhase.Size = new System.Drawing.Size(23, 22);
      this.btnRemovePhase.Click += new System.EventHandler(this.btnRemovePhase_Click);
      // 
      // btnAddPhase
      // 
      this.btnAddPhase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnAddPhase.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPhase.Image")));
      this.btnAddPhase.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnAddPhase.Name = "btnAddPhase";
      this.btnAddPhase.Size = new System.Drawing.Size(23, 22);
      this.btnAddPhase.Click += new System.EventHandler(this.btnAddPhase_Click);
      // 
      // lvwPhases
      // 
      this.lvwPhases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lvwPhases.FullRowSelect = true;
      this.lvwPhases.GridLines = true;
      this.lvwPhases.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvwPhases.HideSelection = false;
      this.lvwPhases.Location = new System.Drawing.Point(-1, 23);
      this.lvwPhases.MultiSelect = false;
      this.lvwPhases.Name = "lvwPhases";
      this.lvwPhases.Size = new System.Drawing.Size(300, 78);
      this.lvwPhases.TabIndex = 2;
      this.lvwPhases.UseCompatibleStateImageBehavior = false;
      this.lvwPhases.View = System.Windows.Forms.View.Details;
      this.lvwPhases.SelectedIndexChanged += new System.EventHandler(this.lvwPhases_SelectedIndexChanged);
      this.lvwPhases.SizeChanged += new System.EventHandler(this.lvwPhases_SizeChanged);
      this.lvwPhases.DoubleClick += new System.EventHandler(this.lvwPhases_DoubleClick);
      this.lvwPhases.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwPhases_KeyDown);
      // 
      // barStatus
      // 
      this.barStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPhaseSummary});
      this.barStatus.Location = new System.Drawing.Point(0, 101);
      this.barStatus.Name = "barStatus";
      this.barStatus.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.barStatus.Size = new System.Drawing.Size(299, 22);
      this.barStatus.SizingGrip = false;
      this.barStatus.TabIndex = 3;
      // 
      // lblPhaseSummary
      // 
      this.lblPhaseSummary.Image = ((System.Drawing.Image)(resources.GetObject("lblPhaseSummary.Image")));
      this.lblPhaseSummary.Name = "lblPhaseSummary";
      this.lblPhaseSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblPhaseSummary.Size = new System.Drawing.Size(118, 17);
      this.lblPhaseSummary.Tag = "IGNORE_LANGUAGE";
      this.lblPhaseSummary.Text = "lblPhaseSummary";
      this.lblPhaseSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // barStatusFirstRun
      // 
      this.barStatusFirstRun.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPhaseSummaryFirstRun});
      this.barStatusFirstRun.Location = new System.Drawing.Point(0, 79);
      this.barStatusFirstRun.Name = "barStatusFirstRun";
      this.barStatusFirstRun.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.barStatusFirstRun.Size = new System.Drawing.Size(299, 22);
      this.barStatusFirstRun.SizingGrip = false;
      this.barStatusFirstRun.TabIndex = 4;
      // 
      // lblPhaseSummaryFirstRun
      // 
      this.lblPhaseSummaryFirstRun.Image = ((System.Drawing.Image)(resources.GetObject("lblPhaseSummaryFirstRun.Image")));
      this.lblPhaseSummaryFirstRun.Name = "lblPhaseSummaryFirstRun";
      this.lblPhaseSummaryFirstRun.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblPhaseSummaryFirstRun.Size = new System.Drawing.Size(161, 17);
      this.lblPhaseSummaryFirstRun.Tag = "IGNORE_LANGUAGE";
      this.lblPhaseSummaryFirstRun.Text = "lblPhaseSummaryFirstRun";
      this.lblPhaseSummaryFirstRun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // ValvivelLedPhasePanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.barStatusFirstRun);
      this.Controls.Add(this.barStatus);
      this.Controls.Add(this.lvwPhases);
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.barTools);
      this.Name = "ValvivelLedPhasePanel";
      this.Size = new System.Drawing.Size(299, 123);
      this.barTools.ResumeLayout(false);
      this.barTools.PerformLayout();
      this.barStatus.ResumeLayout(false);
      this.barStatus.PerformLayout();
      this.barStatusFirstRun.ResumeLayout(false);
      this.barStatusFirstRun.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.ToolStrip barTools;
    private System.Windows.Forms.ListView lvwPhases;
    private System.Windows.Forms.ToolStripButton btnEditPhase;
    private System.Windows.Forms.ToolStripButton btnMovePhaseDown;
    private System.Windows.Forms.ToolStripButton btnMovePhaseUp;
    private System.Windows.Forms.ToolStripButton btnRemovePhase;
    private System.Windows.Forms.ToolStripButton btnAddPhase;
    private System.Windows.Forms.ToolStripButton btnPaste;
    private System.Windows.Forms.ToolStripButton btnCopy;
    private System.Windows.Forms.StatusStrip barStatus;
    private System.Windows.Forms.ToolStripStatusLabel lblPhaseSummary;
    private System.Windows.Forms.StatusStrip barStatusFirstRun;
    private System.Windows.Forms.ToolStripStatusLabel lblPhaseSummaryFirstRun;
  }
}
