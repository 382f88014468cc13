namespace VALVIVEL.PrireVan.Gui.Panels {
  partial class ValvivelGroupTriggerPanel {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvivelGroupTriggerPanel));
      this.lblHeader = new System.Windows.Forms.Label();
      this.barTools = new System.Windows.Forms.ToolStrip();
      this.btnEditGroupTrigger = new System.Windows.Forms.ToolStripButton();
      this.btnMoveGroupTriggerDown = new System.Windows.Forms.ToolStripButton();
      this.btnMoveGroupTriggerUp = new System.Windows.Forms.ToolStripButton();
      this.btnRemoveGroupTrigger = new System.Windows.Forms.ToolStripButton();
      this.btnAddGroupTrigger = new System.Windows.Forms.ToolStripButton();
      this.lvwGroupTriggers = new System.Windows.Forms.ListView();
      this.btnCopyGroupTrigger = new System.Windows.Forms.ToolStripButton();
      this.btnPasteGroupTrigger = new System.Windows.Forms.ToolStripButton();
      this.barTools.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblHeader
      // 
      this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblHeader.Location = new System.Drawing.Point(3, 0);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(107, 23);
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
            this.btnEditGroupTrigger,
            this.btnMoveGroupTriggerDown,
            this.btnMoveGroupTriggerUp,
            this.btnPasteGroupTrigger,
            this.btnCopyGroupTrigger,
            this.btnRemoveGroupTrigger,
            this.btnAddGroupTrigger});
      this.barTools.Location = new System.Drawing.Point(0, 0);
      this.barTools.Name = "barTools";
      this.barTools.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.barTools.Size = new System.Drawing.Size(299, 25);
      this.barTools.TabIndex = 1;
      // 
      // btnEditGroupTrigger
      // 
      this.btnEditGroupTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnEditGroupTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnEditGroupTrigger.Image")));
      this.btnEditGroupTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnEditGroupTrigger.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnEditGroupTrigger.Name = "btnEditGroupTrigger";
      this.btnEditGroupTrigger.Size = new System.Drawing.Size(23, 22);
      this.btnEditGroupTrigger.Click += new System.EventHandler(this.btnEditGroupTrigger_Click);
      // 
      // btnMoveGroupTriggerDown
      // 
      this.btnMoveGroupTriggerDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnMoveGroupTriggerDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveGroupTriggerDown.Image")));
      this.btnMoveGroupTriggerDown.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnMoveGroupTriggerDown.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnMoveGroupTriggerDown.Name = "btnMoveGroupTriggerDown";
      this.btnMoveGroupTriggerDown.Size = new System.Drawing.Size(23, 22);
      this.btnMoveGroupTriggerDown.Click += new System.EventHandler(this.btnMoveGroupTriggerDown_Click);
      // 
      // btnMoveGroupTriggerUp
      // 
      this.btnMoveGroupTriggerUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnMoveGroupTriggerUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveGroupTriggerUp.Image")));
      this.btnMoveGroupTriggerUp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnMoveGroupTriggerUp.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnMoveGroupTriggerUp.Name = "btnMoveGroupTriggerUp";
      this.btnMoveGroupTriggerUp.Size = new System.Drawing.Size(23, 22);
      this.btnMoveGroupTriggerUp.Click += new System.EventHandler(this.btnMoveGroupTriggerUp_Click);
      // 
      // btnRemoveGroupTrigger
      // 
      this.btnRemoveGroupTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnRemoveGroupTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveGroupTrigger.Image")));
      this.btnRemoveGroupTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnRemoveGroupTrigger.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnRemoveGroupTrigger.Name = "btnRemoveGroupTrigger";
      this.btnRemoveGroupTrigger.Size = new System.Drawing.Size(23, 22);
      this.btnRemoveGroupTrigger.Click += new System.EventHandler(this.btnRemoveGroupTrigger_Click);
      // 
      // btnAddGroupTrigger
      // 
      this.btnAddGroupTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnAddGroupTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGroupTrigger.Image")));
      this.btnAddGroupTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnAddGroupTrigger.Name = "btnAddGroupTrigger";
      this.btnAddGroupTrigger.Size = new System.Drawing.Size(23, 22);
      this.btnAddGroupTrigger.Click += new System.EventHandler(this.btnAddGroupTrigger_Click);
      // 
      // lvwGroupTriggers
      // 
      this.lvwGroupTriggers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lvwGroupTriggers.FullRowSelect = true;
      this.lvwGroupTriggers.GridLines = true;
      this.lvwGroupTriggers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvwGroupTriggers.HideSelection = false;
      this.lvwGroupTriggers.Location = new System.Drawing.Point(-1, 23);
      this.lvwGroupTriggers.MultiSelect = false;
      this.lvwGroupTriggers.Name = "lvwGroupTriggers";
      this.lvwGroupTriggers.Size = new System.Drawing.Size(300, 39);
      this.lvwGroupTriggers.TabIndex = 2;
      this.lvwGroupTriggers.UseCompatibleStateImageBehavior = false;
      this.lvwGroupTriggers.View = System.Windows.Forms.View.Details;
      this.lvwGroupTriggers.SelectedIndexChanged += new System.EventHandler(this.lvwGroupTriggers_SelectedIndexChanged);
      this.lvwGroupTriggers.DoubleClick += new System.EventHandler(this.lvwGroupTriggers_DoubleClick);
      this.lvwGroupTriggers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwGroupTriggers_KeyDown);
      this.lvwGroupTriggers.SizeChanged += new System.EventHandler(this.lvwGroupTriggers_SizeChanged);
      // 
      // btnCopyGroupTrigger
      // 
      this.btnCopyGroupTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnCopyGroupTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyGroupTrigger.Image")));
      this.btnCopyGroupTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnCopyGroupTrigger.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnCopyGroupTrigger.Name = "btnCopyGroupTrigger";
      this.btnCopyGroupTrigger.Size = new System.Drawing.Size(23, 22);
      this.btnCopyGroupTrigger.Click += new System.EventHandler(this.btnCopyGroupTrigger_Click);
      // 
      // btnPasteGroupTrigger
      // 
      this.btnPasteGroupTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnPasteGroupTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnPasteGroupTrigger.Image")));
      this.btnPasteGroupTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnPasteGroupTrigger.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
      this.btnPasteGroupTrigger.Name = "btnPasteGroupTrigger";
      this.btnPasteGroupTrigger.Size = new System.Drawing.Size(23, 22);
      this.btnPasteGroupTrigger.Click += new System.EventHandler(this.btnPasteGroupTrigger_Click);
      // 
      // ValvivelGroupTriggerPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.lvwGroupTriggers);
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.barTools);
      this.Name = "ValvivelGroupTriggerPanel";
      this.Size = new System.Drawing.Size(299, 61);
      this.barTools.ResumeLayout(false);
      this.barTools.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.ToolStrip barTools;
    private System.Windows.Forms.ListView lvwGroupTriggers;
    private System.Windows.Forms.ToolStripButton btnEditGroupTrigger;
    private System.Windows.Forms.ToolStripButton btnRemoveGroupTrigger;
    private System.Windows.Forms.ToolStripButton btnAddGroupTrigger;
    private System.Windows.Forms.ToolStripButton btnMoveGroupTriggerUp;
    private System.Windows.Forms.ToolStripButton btnMoveGroupTriggerDown;
    private System.Windows.Forms.ToolStripButton btnCopyGroupTrigger;
    private System.Windows.Forms.ToolStripButton btnPasteGroupTrigger;
  }
}
