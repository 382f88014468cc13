/*
 * A user control for picking channels from two rows of coloured check boxes and putting the picked
 * ones in order in a list. Init must run first with a profile. It builds fourteen check boxes and
 * fills the shared _pins list, which every handler then reads and changes. Checking a box appends
 * an entry, and unchecking removes it. Either way the list view is rebuilt and SelectionChanged is
 * raised. The move buttons reorder _pins around _selectedPin. SelectedPinIDs reads the ordered IDs
 * back, or replaces the whole selection without firing the check handlers.
 */
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Util.ToolTips;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Gui.Editors
{
    public class ValvivelPinSelector : UserControl
    {
        private Label label1;
        private Label label2;
        private Panel pnlPinOrder;
        private ToolStrip barTools;
        private ToolStripButton btnMoveUp;
        private ToolStripButton btnMoveDown;
        private ListView lvwPins;
        private Label label3;
        private Label label4;
        private Label lblHeader;

        /// <summary>
        /// Source of the pin colours and of the pin objects that are looked up by ID; set only by
        /// Init.
        /// </summary>
        private ValvivelProfile _profile = null;
        /// <summary>
        /// Check boxes for pins 1 to 7 (upper row); _checkBoxes2 holds pins 8 to 14 (lower row).
        /// </summary>
        private List<CheckBox> _checkBoxes1 = null;
        private List<CheckBox> _checkBoxes2 = null;
        /// <summary>
        /// While true, chkPin_CheckedChanged and lvwPins_SizeChanged return at once, so setting
        /// Checked from code does not add or remove entries a second time.
        /// </summary>
        private bool _eventsLocked = false;
        private bool _isInitialized = false;
        /// <summary>
        /// Selected channels in activation order; after UpdatePinList each entry's Position equals
        /// its index here.
        /// </summary>
        private List<ValvivelPinSelection> _pins = null;
        /// <summary>
        /// Entry highlighted in the list, or null when the list is empty or nothing is selected;
        /// the move buttons act on it.
        /// </summary>
        private ValvivelPinSelection _selectedPin = null;

        private System.ComponentModel.IContainer components = null;

        public ValvivelPinSelector()
        {
            InitializeComponent();
            ValvivelToolTipManager.RegisterToolTip(btnMoveUp,
                                              ValvivelMultiLanguage.Translate("Move up"),
                                              ValvivelMultiLanguage.Translate("Moves the selected channel up one position. The channels are activated in the same order they are listed in the channel list."),
                                              btnMoveUp.Image,
                                              ValvivelToolTipIcon.Info);

            ValvivelToolTipManager.RegisterToolTip(btnMoveDown,
                                              ValvivelMultiLanguage.Translate("Move down"),
                                              ValvivelMultiLanguage.Translate("Moves the selected channel down one position. The channels are activated in the same order they are listed in the channel list."),
                                              btnMoveDown.Image,
                                              ValvivelToolTipIcon.Info);
            barTools.BackColor = Color.Transparent;
            barTools.AlignItemsRight();
            lvwPins.DoubleBuffering(true);
            // The single column is kept 22 pixels narrower than the list, the same rule
            // lvwPins_SizeChanged applies on resize.
            lvwPins.Columns.Add("Pin", lvwPins.Width - 22);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Tooltips are unregistered on every Dispose call, whether or not disposing is true.
            ValvivelToolTipManager.UnregisterToolTip(btnMoveUp);
            ValvivelToolTipManager.UnregisterToolTip(btnMoveDown);
            base.Dispose(disposing);
        }

        /// <summary>
        /// The profile must supply colours for indexes 0 to 13 of Pins. Each box's Tag holds its
        /// pin number, which the handlers parse back as the PinID.
        /// </summary>
        public void Init(ValvivelProfile profile)
        {
            _profile = profile;
            _pins = new List<ValvivelPinSelection>();
            _checkBoxes1 = new List<CheckBox>();
            _checkBoxes2 = new List<CheckBox>();

            // i runs from 1 to 14: 1–7 go to the row at y=20 and 8–14 to the row at y=43. x is 100
            // + (index in row % 7) * 49, so pin 9 (second in its row) lands at x=149.
            for (int i = 1; i < 15; i++)
            {
                if (i < 8)
                {
                    _checkBoxes1.Add(new CheckBox());
                    _checkBoxes1[_checkBoxes1.Count - 1].Text = i.ToString();
                    _checkBoxes1[_checkBoxes1.Count - 1].Padding = new Padding(3, 1, 0, 0);
                    _checkBoxes1[_checkBoxes1.Count - 1].Name = string.Format("chkPin{0}", i);
                    _checkBoxes1[_checkBoxes1.Count - 1].Tag = i;
                    _checkBoxes1[_checkBoxes1.Count - 1].BackColor = _profile.Pins[i - 1].Color;
                    _checkBoxes1[_checkBoxes1.Count - 1].ForeColor = ValvivelUtil.GetContrastColor(_checkBoxes1[_checkBoxes1.Count - 1].BackColor);
                    _checkBoxes1[_checkBoxes1.Count - 1].AutoSize = false;
                    _checkBoxes1[_checkBoxes1.Count - 1].Width = 41;
                    _checkBoxes1[_checkBoxes1.Count - 1].Height = 17;
                    _checkBoxes1[_checkBoxes1.Count - 1].Location = new Point(100 + ((_checkBoxes1.Count - 1) % 7) * 49, 20);
                    _checkBoxes1[_checkBoxes1.Count - 1].CheckedChanged += new EventHandler(chkPin_CheckedChanged);
                    this.Controls.Add(_checkBoxes1[_checkBoxes1.Count - 1]);
                }
                else
                {
                    _checkBoxes2.Add(new CheckBox());
                    _checkBoxes2[_checkBoxes2.Count - 1].Text = i.ToString();
                    _checkBoxes2[_checkBoxes2.Count - 1].Padding = new Padding(3, 1, 0, 0);
                    _checkBoxes2[_checkBoxes2.Count - 1].Name = string.Format("chkPin{0}", i);
                    _checkBoxes2[_checkBoxes2.Count - 1].Tag = i;
                    _checkBoxes2[_checkBoxes2.Count - 1].BackColor = _profile.Pins[i - 1].Color;
                    _checkBoxes2[_checkBoxes2.Count - 1].ForeColor = ValvivelUtil.GetContrastColor(_checkBoxes2[_checkBoxes2.Count - 1].BackColor);
                    _checkBoxes2[_checkBoxes2.Count - 1].Width = 41;
                    _checkBoxes2[_checkBoxes2.Count - 1].Height = 17;
                    _checkBoxes2[_checkBoxes2.Count - 1].Location = new Point(100 + ((_checkBoxes2.Count - 1) % 7) * 49, 43);
                    _checkBoxes2[_checkBoxes2.Count - 1].CheckedChanged += new EventHandler(chkPin_CheckedChanged);
                    this.Controls.Add(_checkBoxes2[_checkBoxes2.Count - 1]);
                }
            }
            _isInitialized = true;
            // _pins is empty here, so the header reads "No channels selected."
            UpdatePinList();
        }

        /// <summary>
        /// Rebuilds the list from _pins and keeps the highlight near where it was. If the third of
        /// three entries is removed, the old index 2 is clamped to 1 by SelectItem.
        /// </summary>
        private void UpdatePinList()
        {
            ListViewItem item = null;
            int selectedIndex = 0;

            if (lvwPins.SelectedItems.Count > 0) selectedIndex = lvwPins.SelectedItems[0].Index;
            // Renumbering first keeps Position equal to the list index, which the move buttons use
            // as the index for Remove/Insert.
            for (int i = 0; i < _pins.Count; i++) _pins[i].Position = i;
            lvwPins.BeginUpdate();
            lvwPins.Items.Clear();
            foreach (ValvivelPinSelection pin in _pins)
            {
                item = new ListViewItem(pin.Pin.ToString());
                item.Tag = pin;
                lvwPins.Items.Add(item);
            }
            SelectItem(selectedIndex);
            lvwPins.EndUpdate();

            // SelectItem returns early on an empty list without touching _selectedPin, so the
            // stale reference is cleared here.
            if (_pins.Count == 0) _selectedPin = null; 
            if (_pins.Count == 0) lblHeader.Text = ValvivelMultiLanguage.Translate("No channels selected.");
            else if (_pins.Count == 1) lblHeader.Text = ValvivelMultiLanguage.Translate("One Channel selected:");
            else lblHeader.Text = ValvivelMultiLanguage.Translate("{0} channels selected:", _pins.Count);
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// Clamps index into range. Setting Selected also raises SelectedIndexChanged, which sets
        /// _selectedPin again.
        /// </summary>
        private void SelectItem(int index)
        {
            if (lvwPins.Items.Count == 0) return;
            if (index > lvwPins.Items.Count - 1) index = lvwPins.Items.Count - 1;
            if (index < 0) index = 0;
            lvwPins.Items[index].Selected = true;
            lvwPins.Items[index].EnsureVisible();
            _selectedPin = lvwPins.Items[index].Tag as ValvivelPinSelection;
        }

        /// <summary>
        /// Position 2 becomes 1: the entry is removed and reinserted one slot earlier.
        /// UpdatePinList renumbers every entry and reselects the old index. The closing SelectItem
        /// moves the highlight so it follows the moved entry.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            int newIndex = 0;
            if (_selectedPin == null) return;
            if (_selectedPin.Position == 0) return;
            newIndex = _selectedPin.Position - 1;
            _pins.Remove(_selectedPin);
            _pins.Insert(newIndex, _selectedPin);
            UpdatePinList();
            SelectItem(newIndex);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            int newIndex = 0;
            if (_selectedPin == null) return;
            // The last entry cannot move further down; the first entry is handled the same way in
            // btnMoveUp_Click.
            if (_selectedPin.Position == _pins.Count - 1) return;
            newIndex = _selectedPin.Position + 1;
            _pins.Remove(_selectedPin);
            _pins.Insert(newIndex, _selectedPin);
            UpdatePinList();
            SelectItem(newIndex);
        }

        /// <summary>
        /// New channels are appended at the end, so the list follows the order in which the boxes
        /// were checked. The Any checks stop a second entry for the same ID, and unchecking removes
        /// every entry with that ID.
        /// </summary>
        private void chkPin_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = null;
            int pinID = 0;

            if (_eventsLocked) return;
            chk = sender as CheckBox;
            pinID = int.Parse(chk.Tag.ToString());
            if (chk.Checked && (!_pins.Any(i => i.Pin.PinID == pinID))) _pins.Add(new ValvivelPinSelection { Pin = _profile.Pins.First(i => i.PinID == pinID), Position = _pins.Count });
            else if ((!chk.Checked) && _pins.Any(i => i.Pin.PinID == pinID)) _pins.RemoveAll(i => i.Pin.PinID == pinID);

            UpdatePinList();
            SelectionChanged.Raise(this);
        }

        private void lvwPins_SizeChanged(object sender, EventArgs e)
        {
            if (_eventsLocked) return;
            if (lvwPins.Columns.Count > 0) lvwPins.Columns[0].Width = lvwPins.Width - 22;
        }

        private void lvwPins_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follows the user's clicks; a click on empty space clears the selection, which turns
            // the move buttons into no-ops.
            if (lvwPins.SelectedItems.Count > 0) _selectedPin = lvwPins.SelectedItems[0].Tag as ValvivelPinSelection;
            else _selectedPin = null;            
        }

        /// <summary>
        /// The getter returns the PinIDs in list order. The setter does nothing before Init.
        /// Otherwise it rebuilds _pins in the order given, ticks exactly the boxes whose Tag is in
        /// the list, and locks events so those Checked changes add nothing. SelectionChanged is not
        /// raised.
        /// </summary>
        public List<int> SelectedPinIDs
        {
            get
            {
                List<int> list = new List<int>();
                _pins.ForEach(i => list.Add(i.Pin.PinID));
                return list;
            }
            set
            {
                if (!_isInitialized) return;
                _eventsLocked = true;
                _pins = new List<ValvivelPinSelection>();
                // Position is first set to the pin ID, but UpdatePinList below overwrites it with
                // the list index.
                foreach (int pinID in value) _pins.Add(new ValvivelPinSelection { Pin = _profile.Pins.First(pin => pin.PinID == pinID), Position = pinID });
                foreach (CheckBox checkBox in _checkBoxes1) checkBox.Checked = _pins.Any(i => i.Pin.PinID == int.Parse(checkBox.Tag.ToString()));
                foreach (CheckBox checkBox in _checkBoxes2) checkBox.Checked = _pins.Any(i => i.Pin.PinID == int.Parse(checkBox.Tag.ToString()));
                UpdatePinList();
                _eventsLocked = false;
            }
        }

        #region Komponenten-Designer generierter Code

        /// <summary>
        /// Lays out the connector labels, the order panel with its header, the toolbar and the list
        /// view, and wires the button, selection and resize events. The right-to-left toolbar shows
        /// its buttons on the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvivelPinSelector));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlPinOrder = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.barTools = new System.Windows.Forms.ToolStrip();
            this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this.btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this.lvwPins = new System.Windows.Forms.ListView();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlPinOrder.SuspendLayout();
            this.barTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Connector 1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Connector 2:";
            // 
            // pnlPinOrder
            // 
            this.pnlPinOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPinOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPinOrder.Controls.Add(this.lblHeader);
            this.pnlPinOrder.Controls.Add(this.barTools);
            this.pnlPinOrder.Controls.Add(this.lvwPins);
            this.pnlPinOrder.Location = new System.Drawing.Point(3, 82);
            this.pnlPinOrder.Name = "pnlPinOrder";
            this.pnlPinOrder.Size = new System.Drawing.Size(312, 151);
            this.pnlPinOrder.TabIndex = 4;
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeader.Location = new System.Drawing.Point(3, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(249, 23);
            this.lblHeader.TabIndex = 5;
            this.lblHeader.Tag = "IGNORE_LANGUAGE";
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // barTools
            // 
            this.barTools.CanOverflow = false;
            this.barTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMoveDown,
            this.btnMoveUp});
            this.barTools.Location = new System.Drawing.Point(0, 0);
            this.barTools.Name = "barTools";
            this.barTools.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.barTools.Size = new System.Drawing.Size(310, 25);
            this.barTools.TabIndex = 4;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveDown.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(23, 22);
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(23, 22);
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // lvwPins
            // 
            this.lvwPins.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwPins.FullRowSelect = true;
            this.lvwPins.GridLines = true;
            this.lvwPins.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwPins.HideSelection = false;
            this.lvwPins.Location = new System.Drawing.Point(-1, 25);
            this.lvwPins.MultiSelect = false;
            this.lvwPins.Name = "lvwPins";
            this.lvwPins.Size = new System.Drawing.Size(312, 125);
            this.lvwPins.TabIndex = 3;
            this.lvwPins.UseCompatibleStateImageBehavior = false;
            this.lvwPins.View = System.Windows.Forms.View.Details;
            this.lvwPins.SelectedIndexChanged += new System.EventHandler(this.lvwPins_SelectedIndexChanged);
            this.lvwPins.SizeChanged += new System.EventHandler(this.lvwPins_SizeChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Channel selection:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Channel order:";
            // 
            // ValvivelPinSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlPinOrder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ValvivelPinSelector";
            this.Size = new System.Drawing.Size(318, 236);
            this.pnlPinOrder.ResumeLayout(false);
            this.pnlPinOrder.PerformLayout();
            this.barTools.ResumeLayout(false);
            this.barTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
