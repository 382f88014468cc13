/*
 * Lets the user pick no number, one fixed number, or a random range given by a lower and an upper
 * bound, each typed into a digit-only text box. The radio buttons decide which boxes are enabled.
 * Every text change is clamped into _minimumValue and _maximumValue before the matching event is
 * raised. Whenever either bound or the mode changes, both range boxes are recoloured together
 * through CheckValues. Set the limits first, then push values through Init or the value
 * properties, which pass through the same handlers.
 */
#region

using System;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Util;

#endregion

namespace VALVIVEL.PrireVan.Gui.Editors
{
    public partial class ValvivelMultiNumberEditor : UserControl
    {
        #region Events

        public event EventHandler FixedValueChanged;
        public event EventHandler RandomValue1Changed;
        public event EventHandler RandomValue2Changed;
        /// <summary>
        /// Raised from RadioButtonCheckedChanged, which runs for the button being cleared as well
        /// as the one being checked, so one switch of mode raises it twice.
        /// </summary>
        public event EventHandler NumberOptionChanged;

        #endregion

        #region Fields

        /// <summary>
        /// These are the limits the text handlers clamp to. The constructor replaces these starting
        /// values with 0 and 99999.
        /// </summary>
        private int _minimumValue = 0;
        private int _maximumValue = 0;

        #endregion

        #region Constructors

        public ValvivelMultiNumberEditor()
        {
            InitializeComponent();

            MinimumValue = 0;
            MaximumValue = 99999;

            // Subscribed before optNoNumber is checked, so the handler runs once here and disables
            // all three boxes for the initial mode.
            optNoNumber.CheckedChanged += RadioButtonCheckedChanged;
            optFixedNumber.CheckedChanged += RadioButtonCheckedChanged;
            optRandomNumber.CheckedChanged += RadioButtonCheckedChanged;
            optNoNumber.Checked = true;

            txtFixedNumber.TextChanged += txtFixedNumber_TextChanged;
            txtRandomNumber1.TextChanged += txtRandomNumber1_TextChanged;
            txtRandomNumber2.TextChanged += txtRandomNumber2_TextChanged;
        }

        /// <summary>
        /// The mode is set first so the range colouring in the value handlers sees the final mode.
        /// The bounds are set one after the other: Init(RandomNumber, 5, 10, 20) on boxes showing 0
        /// turns the range invalid after RandomValue1 = 10 (10 &lt; 0 fails) and valid again after
        /// RandomValue2 = 20.
        /// </summary>
        public void Init(ValvivelNumberOption numberOption, int fixedValue, int randomValue1, int randomValue2)
        {
            NumberOption = numberOption;
            FixedValue = fixedValue;
            RandomValue1 = randomValue1;
            RandomValue2 = randomValue2;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Parses the texts directly and relies on the handlers to keep them numeric. The bounds
        /// must differ, so 5 and 5 fail while 5 and 6 pass; the other modes always pass.
        /// </summary>
        public bool CheckValues()
        {
            if (NumberOption == ValvivelNumberOption.RandomNumber)
                return int.Parse(txtRandomNumber1.Text) < int.Parse(txtRandomNumber2.Text);
            return true;
        }

        #endregion

        #region Event-Handlers

        private void txtFixedNumber_TextChanged(object sender, EventArgs e)
        {
            // An emptied box, or pasted text that is no number, falls back to the minimum so
            // int.Parse never sees it. Each Text assignment here raises TextChanged again, so the
            // handler re-enters with the clamped text and the change event may fire more than
            // once for one edit.
            if (!int.TryParse(txtFixedNumber.Text, out _))
                txtFixedNumber.Text = _minimumValue.ToString();

            // Each check parses again because the step above may have rewritten the text. With a
            // minimum of 10, typing 3 becomes 10.
            if (int.Parse(txtFixedNumber.Text) < _minimumValue)
                txtFixedNumber.Text = _minimumValue.ToString();

            if (int.Parse(txtFixedNumber.Text) > _maximumValue)
                txtFixedNumber.Text = _maximumValue.ToString();

            FixedValueChanged.Raise(this);
        }

        /// <summary>
        /// Clamps the same way as the fixed box, then recolours both range boxes, since the check
        /// compares this bound with the other.
        /// </summary>
        private void txtRandomNumber1_TextChanged(object sender, EventArgs e)
        {
            if (!int.TryParse(txtRandomNumber1.Text, out _))
                txtRandomNumber1.Text = _minimumValue.ToString();

            if (int.Parse(txtRandomNumber1.Text) < _minimumValue)
                txtRandomNumber1.Text = _minimumValue.ToString();

            if (int.Parse(txtRandomNumber1.Text) > _maximumValue)
                txtRandomNumber1.Text = _maximumValue.ToString();

            txtRandomNumber1.BackColor = CheckValues() ? ValvivelUtil.CONTROL_COLOR_VALID : ValvivelUtil.CONTROL_COLOR_INVALID;
            txtRandomNumber2.BackColor = txtRandomNumber1.BackColor;

            RandomValue1Changed.Raise(this);
        }

        private void txtRandomNumber2_TextChanged(object sender, EventArgs e)
        {
            if (!int.TryParse(txtRandomNumber2.Text, out _))
                txtRandomNumber2.Text = _minimumValue.ToString();

            if (int.Parse(txtRandomNumber2.Text) < _minimumValue)
                txtRandomNumber2.Text = _minimumValue.ToString();

            if (int.Parse(txtRandomNumber2.Text) > _maximumValue)
                txtRandomNumber2.Text = _maximumValue.ToString();

            txtRandomNumber1.BackColor = CheckValues() ? ValvivelUtil.CONTROL_COLOR_VALID : ValvivelUtil.CONTROL_COLOR_INVALID;
            txtRandomNumber2.BackColor = txtRandomNumber1.BackColor;

            RandomValue2Changed.Raise(this);
        }

        /// <summary>
        /// Only the boxes of the checked mode are enabled. Disabled boxes keep their text, so their
        /// values can still be read.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            txtFixedNumber.Enabled = optFixedNumber.Checked;
            txtRandomNumber1.Enabled = optRandomNumber.Checked;
            txtRandomNumber2.Enabled = optRandomNumber.Checked;
            // The range's validity depends on the mode, so its colour is set again.
            txtRandomNumber1.BackColor = CheckValues() ? ValvivelUtil.CONTROL_COLOR_VALID : ValvivelUtil.CONTROL_COLOR_INVALID;
            txtRandomNumber2.BackColor = txtRandomNumber1.BackColor;

            NumberOptionChanged.Raise(this);
        }

        /// <summary>
        /// Lets through digits and control keys such as backspace. A minus sign cannot be typed.
        /// </summary>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting writes the text and the TextChanged handler clamps it, so with a maximum of
        /// 99999, setting 123456 reads back as 99999.
        /// </summary>
        public int FixedValue
        {
            get { return int.Parse(txtFixedNumber.Text); }
            set { txtFixedNumber.Text = value.ToString(); }
        }

        public int RandomValue1
        {
            get { return int.Parse(txtRandomNumber1.Text); }
            set { txtRandomNumber1.Text = value.ToString(); }
        }

        public int RandomValue2
        {
            get { return int.Parse(txtRandomNumber2.Text); }
            set { txtRandomNumber2.Text = value.ToString(); }
        }

        /// <summary>
        /// Any mode that is neither no-number nor fixed counts as random, both when read and when
        /// set.
        /// </summary>
        public ValvivelNumberOption NumberOption
        {
            get
            {
                if (optNoNumber.Checked)
                    return ValvivelNumberOption.NoNumber;
                if (optFixedNumber.Checked)
                    return ValvivelNumberOption.FixedNumber;
                return ValvivelNumberOption.RandomNumber;
            }
            set
            {
                if (value == ValvivelNumberOption.NoNumber)
                    optNoNumber.Checked = true;
                else if (value == ValvivelNumberOption.FixedNumber)
                    optFixedNumber.Checked = true;
                else
                    optRandomNumber.Checked = true;
            }
        }

        public String LabelNoNumber
        {
            set { optNoNumber.Text = value; }
        }

        public String LabelFixedNumber
        {
            set { optFixedNumber.Text = value; }
        }

        public String LabelRandomNumber
        {
            set { optRandomNumber.Text = value; }
        }

        /// <summary>
        /// Hiding the no-number option moves the fixed column to the left edge and, if no-number
        /// was selected, switches to fixed so that a visible option stays checked.
        /// </summary>
        public bool ShowNoNumber
        {
            set
            {
                optNoNumber.Visible = value;

                if (value)
                {
                    optFixedNumber.Left = 130;
                    txtFixedNumber.Left = 130;

                    optRandomNumber.Left = 260;
                    txtRandomNumber1.Left = 260;
                    txtRandomNumber2.Left = 260;
                }
                else
                {
                    if (optNoNumber.Checked)
                    {
                        optFixedNumber.Checked = true;
                        txtFixedNumber.Enabled = true;
                    }

                    optFixedNumber.Left = 0;
                    txtFixedNumber.Left = 0;

                    optRandomNumber.Left = 130;
                    txtRandomNumber1.Left = 130;
                    txtRandomNumber2.Left = 130;
                }
            }
        }

        /// <summary>
        /// This only stores the limit. A box showing 0 keeps it after MinimumValue = 5 until its
        /// text next changes.
        /// </summary>
        public int MinimumValue
        {
            get { return _minimumValue; }
            set { _minimumValue = value; }
        }

        /// <summary>
        /// MaxLength follows the digit count of the maximum: 100 gives 3, so 999 can still be typed
        /// and is then clamped to 100.
        /// </summary>
        public int MaximumValue
        {
            get { return _maximumValue; }
            set
            {
                _maximumValue = value;

                txtFixedNumber.MaxLength = _maximumValue.ToString().Length;
                txtRandomNumber1.MaxLength = _maximumValue.ToString().Length;
                txtRandomNumber2.MaxLength = _maximumValue.ToString().Length;
            }
        }

        #endregion
    }
}
