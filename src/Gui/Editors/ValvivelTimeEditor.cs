using System;
using System.Windows.Forms;

using VALVIVEL.PrireVan.Util;

using System.Diagnostics.CodeAnalysis;  // For correct Profiler reports

namespace VALVIVEL.PrireVan.Gui.Editors
{
    /// <summary>
    /// Edits a duration in milliseconds as a whole number plus a unit. The unit items are ordered
    /// ms, s, m, h, and the ValueMs setter selects them by index 0 to 3.
    /// </summary>
    public class ValvivelTimeEditor : UserControl
    {
        #region [DesignerPart]

        private TextBox txtValue;
        private ComboBox cboUnit;

        #endregion

        #region [Variables]

        /// <summary>
        /// Set while ClampValue rewrites the text or unit, so the change handlers this
        /// triggers neither re-enter the clamp nor raise ValueChanged.
        /// </summary>
        bool _eventsLocked = false;

        #endregion

        #region [Ctor]
        
        public ValvivelTimeEditor()
        {
            this.InitializeComponent();

            this.MinimumValueMs = 0;
            this.MaximumValueMs = uint.MaxValue;

            // Gives the ValueMs getter a unit to read. The limits are assigned first because
            // selecting the index runs the clamp against them.
            this.cboUnit.SelectedIndex = 0;
        }

        #endregion

        #region [Events]

        public event EventHandler ValueChanged;

        #endregion

        #region [Methods]

        /// <summary>
        /// Clamps the value into the limits. Writing through ValueMs can switch the unit as well as
        /// the number.
        /// </summary>
        private void ClampValue()
        {
            this._eventsLocked = true;

            // Empty text reads as 0 ms, so an empty box, or pasted text that is no number, becomes
            // the minimum, e.g. "0" with ms when the minimum is 0.
            if (!uint.TryParse(this.txtValue.Text, out _))
                this.ValueMs = this.MinimumValueMs;

            // Keeps hours and minutes within uint milliseconds: 1193 h = 4,294,800,000 ms, and
            // 1194 h would pass 4,294,967,295. 71582 m = 4,294,920,000 ms. With the five-digit
            // box, s and ms cannot get that far. This comes before the limits, so they compare a
            // value that has not wrapped.
            if (this.cboUnit.SelectedItem.ToString() == "h" && int.Parse(this.txtValue.Text) > 1193)
                this.txtValue.Text = "1193";
            else if (this.cboUnit.SelectedItem.ToString() == "m" && int.Parse(this.txtValue.Text) > 71582)
                this.txtValue.Text = "71582";

            if (this.ValueMs < this.MinimumValueMs)
                this.ValueMs = this.MinimumValueMs;

            if (this.ValueMs > this.MaximumValueMs)
                this.ValueMs = this.MaximumValueMs;

            this._eventsLocked = false;
        }

        #endregion

        #region [Events]

        /// <summary>
        /// Blocks typed characters other than digits. Control keys such as Backspace still pass.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true; 
        }

        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._eventsLocked)
                return;

            this.ClampValue();

            this.ValueChanged.Raise(this);  // Raised here since raised twice otherwise since cbo_changed triggers txt_value_changed
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (this._eventsLocked)
                return;

            this.ClampValue();

            this.ValueChanged.Raise(this);
        }

        #endregion

        #region [Properties]


        public System.Drawing.Color ValueBackColor
        {
            get
            {
                return this.txtValue.BackColor;
            }
            set
            {
                this.txtValue.BackColor = value;
            }
        }

        public uint ValueMs
        {
            get
            {
                if (this.txtValue.Text.IsNullOrEmpty())
                    return 0;

                // Units are matched by item text. "m" means minutes here.
                if (this.cboUnit.SelectedItem.ToString() == "h")
                    return uint.Parse(this.txtValue.Text) * 1000 * 60 * 60;
                else if (this.cboUnit.SelectedItem.ToString() == "m")
                    return uint.Parse(this.txtValue.Text) * 1000 * 60;
                else if (this.cboUnit.SelectedItem.ToString() == "s")
                    return uint.Parse(this.txtValue.Text) * 1000;
                else
                    return uint.Parse(this.txtValue.Text);
            }
            set
            {
                // Picks the largest unit whose threshold is reached. Integer division drops the
                // remainder, so 330,000 ms shows as 5 m and reads back as 300,000. Unit and number
                // are set with the events locked, so the clamp runs once, on the new number under
                // its new unit, when either of them changed.
                string oldText = this.txtValue.Text;
                object oldUnit = this.cboUnit.SelectedItem;
                bool wasLocked = this._eventsLocked;
                this._eventsLocked = true;
                if (value >= 4 * 60 * 60 * 1000)    // 4 h
                {
                    this.cboUnit.SelectedItem = this.cboUnit.Items[3];
                    this.txtValue.Text = (value / 60 / 60 / 1000).ToString();
                }
                else if (value >= 5 * 60 * 1000)    // 5 min
                {
                    this.cboUnit.SelectedItem = this.cboUnit.Items[2];
                    this.txtValue.Text = (value / 60 / 1000).ToString();
                }
                else if (value >= 60 * 1000)        // 1 min
                {
                    this.cboUnit.SelectedItem = this.cboUnit.Items[1];
                    this.txtValue.Text = (value / 1000).ToString();
                }
                else
                {
                    this.cboUnit.SelectedItem = this.cboUnit.Items[0];
                    this.txtValue.Text = value.ToString();
                }
                this._eventsLocked = wasLocked;
                if (this.txtValue.Text != oldText || this.cboUnit.SelectedItem != oldUnit)
                    this.txtValue_TextChanged(this, EventArgs.Empty);
            }
        }
        public uint MinimumValueMs { get; set; }
        public uint MaximumValueMs { get; set; }

        #endregion

        #region [DesignerCode]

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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void InitializeComponent()
        {
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(0, 1);
            this.txtValue.MaxLength = 5;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(41, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.Tag = "IGNORE_LANGUAGE";
            this.txtValue.Text = "0";
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Items.AddRange(new object[] {
            "ms",
            "s",
            "m",
            "h"});
            this.cboUnit.Location = new System.Drawing.Point(41, 0);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(36, 21);
            this.cboUnit.TabIndex = 2;
            this.cboUnit.Tag = "IGNORE_LANGUAGE";
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            // 
            // ValvivelTimeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.cboUnit);
            this.Name = "ValvivelTimeEditor";
            this.Size = new System.Drawing.Size(77, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
