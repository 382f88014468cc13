#region

using System;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Util;

#endregion

namespace VALVIVEL.PrireVan.Gui.Editors
{
    public partial class ValvivelMultiTimeEditor : UserControl
    {
        #region Events

        public event EventHandler FixedValueChanged;
        public event EventHandler RandomValue1Changed;
        public event EventHandler RandomValue2Changed;
        public event EventHandler TimeOptionChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Editor for a time that is either absent, fixed, or drawn from a range between two
        /// bounds. Built from a ValvivelTimeEditor and a ValvivelTimeSpanEditor, which clamp their
        /// own values to MinimumValueMs..MaximumValueMs.
        /// </summary>
        public ValvivelMultiTimeEditor()
        {
            InitializeComponent();

            // Handlers are attached before the no-time option is checked, so this first
            // CheckedChanged disables both time editors.
            optNoTime.CheckedChanged += RadioButtonCheckedChanged;
            optFixedTime.CheckedChanged += RadioButtonCheckedChanged;
            optRandomTime.CheckedChanged += RadioButtonCheckedChanged;
            optNoTime.Checked = true;

            // Forwarded directly, because the child editors have already clamped and coloured
            // the values. Attached after InitializeComponent, so the designer's initial values are
            // not reported.
            timFixedTime.ValueChanged += (sender, e) => FixedValueChanged.Raise(this);
            timRandomTime.Value1Changed += (sender, e) => RandomValue1Changed.Raise(this);
            timRandomTime.Value2Changed += (sender, e) => RandomValue2Changed.Raise(this);
        }

        public void Init(ValvivelTimeOption timeOption, uint fixedMs, uint random1Ms, uint random2Ms)
        {
            // The option comes first so that a handler reading CheckValues sees the new mode.
            TimeOption = timeOption;
            FixedValueMs = fixedMs;
            RandomValue1Ms = random1Ms;
            RandomValue2Ms = random2Ms;
        }

        #endregion

        #region Methods

        /// <summary>
        /// True unless random mode is selected and the lower bound is not strictly below the upper.
        /// For example, 5s and 5s count as invalid.
        /// </summary>
        public bool CheckValues()
        {
            if (TimeOption == ValvivelTimeOption.RandomTime)
                return timRandomTime.CheckValues();
            return true;
        }

        #endregion

        #region Event-Handlers

        /// <summary>
        /// Only the editors of the selected option accept input.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            timFixedTime.Enabled = optFixedTime.Checked;
            timRandomTime.Enabled = optRandomTime.Checked;

            TimeOptionChanged.Raise(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigning goes through the child editor, which may pick a larger unit (see
        /// ValvivelTimeEditor.ValueMs), so 330,000 ms reads back as 300,000.
        /// </summary>
        public uint FixedValueMs
        {
            get { return timFixedTime.ValueMs; }
            set { timFixedTime.ValueMs = value; }
        }

        public uint RandomValue1Ms
        {
            get { return timRandomTime.Value1Ms; }
            set { timRandomTime.Value1Ms = value; }
        }

        public uint RandomValue2Ms
        {
            get { return timRandomTime.Value2Ms; }
            set { timRandomTime.Value2Ms = value; }
        }

        public ValvivelTimeOption TimeOption
        {
            // Falls back to random when neither of the other two options is checked.
            get
            {
                if (optNoTime.Checked)
                    return ValvivelTimeOption.NoTime;
                if (optFixedTime.Checked)
                    return ValvivelTimeOption.FixedTime;
                return ValvivelTimeOption.RandomTime;
            }
            set
            {
                if (value == ValvivelTimeOption.NoTime)
                    optNoTime.Checked = true;
                else if (value == ValvivelTimeOption.FixedTime)
                    optFixedTime.Checked = true;
                else
                    optRandomTime.Checked = true;
            }
        }

        public String LabelNoTime
        {
            set { optNoTime.Text = value; }
        }

        public String LabelFixedTime
        {
            set { optFixedTime.Text = value; }
        }

        public String LabelRandomTime
        {
            set { optRandomTime.Text = value; }
        }

        /// <summary>
        /// Hiding the no-time option moves the fixed and random columns 130 pixels left into its
        /// place. Showing it restores positions 130 and 260.
        /// </summary>
        public bool ShowNoTime
        {
            set
            {
                optNoTime.Visible = value;

                if (value)
                {
                    optFixedTime.Left = 130;
                    timFixedTime.Left = 130;

                    optRandomTime.Left = 260;
                    timRandomTime.Left = 260;
                }
                else
                {
                    // A hidden option must not stay selected, so the selection moves to the fixed
                    // time; its CheckedChanged enables the fixed editor and reports the option.
                    if (optNoTime.Checked)
                        optFixedTime.Checked = true;

                    optFixedTime.Left = 0;
                    timFixedTime.Left = 0;

                    optRandomTime.Left = 130;
                    timRandomTime.Left = 130;
                }
            }
        }

        /// <summary>
        /// Both child editors always receive the same bounds, so the fixed editor's bound stands
        /// for them. Existing values are not re-clamped until they next change.
        /// </summary>
        public uint MinimumValueMs
        {
            get { return timFixedTime.MinimumValueMs; }
            set
            {
                timFixedTime.MinimumValueMs = value;
                timRandomTime.MinimumValueMs = value;
            }
        }

        public uint MaximumValueMs
        {
            get { return timFixedTime.MaximumValueMs; }
            set
            {
                timFixedTime.MaximumValueMs = value;
                timRandomTime.MaximumValueMs = value;
            }
        }

        #endregion
    }
}
