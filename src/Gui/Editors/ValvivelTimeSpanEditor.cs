/*
 * Combines two time editors into a range input, with the first value and then the second,
 * separated by a dash label. A ValueChanged from either child recolors both boxes by whether the
 * first value is strictly below the second, then raises this control's own event for that side.
 * Minimum and maximum go to both children, which clamp against the same limits; the order of the
 * two values is shown only by color, never enforced.
 */
using System;
using System.Windows.Forms;

using VALVIVEL.PrireVan.Util;

using System.Diagnostics.CodeAnalysis;  // For correct Profiler reports

namespace VALVIVEL.PrireVan.Gui.Editors
{
    public class ValvivelTimeSpanEditor : UserControl
    {
        #region [Ctor]

        public ValvivelTimeSpanEditor()
        {
            this.InitializeComponent();

            // These go through the properties below, so both children get them. They take effect
            // only at a child's next clamp, because setting them leaves the current values as they
            // are.
            this.MinimumValueMs = 0;
            this.MaximumValueMs = uint.MaxValue;


            // Subscribed after InitializeComponent, so its ValueMs assignments run no handler, and
            // the colors stay as the designer set them until the first change.
            this.timValue1.ValueChanged += new EventHandler(timValue1_ValueChanged);
            this.timValue2.ValueChanged += new EventHandler(timValue2_ValueChanged);
        }

        #endregion

        #region [Events]

        public event EventHandler Value1Changed;
        public event EventHandler Value2Changed;

        #endregion

        #region [Methods]
        
        public bool CheckValues()
        {
            // Compares milliseconds, so units do not matter. Equal values fail, e.g. 5 s against
            // 5000 ms, and so does the starting 0 and 0.
            return this.timValue1.ValueMs < this.timValue2.ValueMs;
        }

        #endregion

        #region [Members]

        private ValvivelTimeEditor timValue2;
        private ValvivelTimeEditor timValue1;

        #endregion

        #region [Events]

        private void timValue1_ValueChanged(object sender, EventArgs e)
        {
            this.timValue1.ValueBackColor = this.CheckValues() ? ValvivelUtil.CONTROL_COLOR_VALID : ValvivelUtil.CONTROL_COLOR_INVALID;
            // Copies the first box's color, so both sides always show the same result.
            this.timValue2.ValueBackColor = this.timValue1.ValueBackColor;

            this.Value1Changed.Raise(this);        // Raised due to "double handling"
        }
        private void timValue2_ValueChanged(object sender, EventArgs e)
        {
            this.timValue1.ValueBackColor = this.CheckValues() ? ValvivelUtil.CONTROL_COLOR_VALID : ValvivelUtil.CONTROL_COLOR_INVALID;
            this.timValue2.ValueBackColor = this.timValue1.ValueBackColor;

            this.Value2Changed.Raise(this);        // Raised due to "double handling"
        }

        #endregion

        #region [Properties]



        public uint Value1Ms
        {
            get
            {
                // Returns the rounded value the child shows. Setting 330,000 ms reads back as
                // 300,000.
                return this.timValue1.ValueMs;
            }
            set
            {
                // The child raises ValueChanged only when its text or unit changes, so
                // Value1Changed and the recolor follow only in that case.
                this.timValue1.ValueMs = value;
            }
        }
        public uint Value2Ms
        {
            get
            {
                return this.timValue2.ValueMs;
            }
            set
            {
                this.timValue2.ValueMs = value;
            }
        }
        public uint MinimumValueMs
        {
            get
            {
                // Reads the first child only, which matches the second as long as the limits are
                // set through this property.
                return this.timValue1.MinimumValueMs;
            }
            set
            {
                this.timValue1.MinimumValueMs = value;
                this.timValue2.MinimumValueMs = value;
            }
        }
        public uint MaximumValueMs
        {
            get
            {
                return this.timValue1.MaximumValueMs;
            }
            set
            {
                this.timValue1.MaximumValueMs = value;
                this.timValue2.MaximumValueMs = value;
            }
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.timValue2 = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor();
            this.timValue1 = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(78, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 12;
            this.label1.Tag = "IGNORE_LANGUAGE";
            this.label1.Text = "-";
            // 
            // timValue2
            // 
            this.timValue2.BackColor = System.Drawing.SystemColors.Info;
            this.timValue2.Location = new System.Drawing.Point(89, 0);
            this.timValue2.Name = "timValue2";
            this.timValue2.Size = new System.Drawing.Size(77, 21);
            this.timValue2.TabIndex = 2;
            this.timValue2.Tag = "IGNORE_LANGUAGE";
            this.timValue2.ValueMs = ((uint)(0u));
            // 
            // timValue1
            // 
            this.timValue1.BackColor = System.Drawing.SystemColors.Info;
            this.timValue1.Location = new System.Drawing.Point(0, 0);
            this.timValue1.Name = "timValue1";
            this.timValue1.Size = new System.Drawing.Size(77, 21);
            this.timValue1.TabIndex = 1;
            this.timValue1.Tag = "IGNORE_LANGUAGE";
            this.timValue1.ValueMs = ((uint)(0u));
            // 
            // ValvivelTimeSpanEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timValue2);
            this.Controls.Add(this.timValue1);
            this.Controls.Add(this.label1);
            this.Name = "ValvivelTimeSpanEditor";
            this.Size = new System.Drawing.Size(166, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
    }
}
