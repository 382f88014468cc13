/*
 * Offers a fixed percentage or a random range, with radio buttons enabling either the single
 * editor or the pair of range editors. Value changes from the child editors are forwarded as this
 * control's own events. A change to either bound recolours both range editors through CheckValues.
 * The limits are written to all three children, which do the clamping themselves.
 */
#region

using System;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Util;

#endregion

namespace VALVIVEL.PrireVan.Gui.Editors
{
    public partial class ValvivelMultiPercentEditor : UserControl
    {
        #region Events

        public event EventHandler FixedValueChanged;
        public event EventHandler RandomValue1Changed;
        public event EventHandler RandomValue2Changed;
        /// <summary>
        /// Raised twice per switch of mode, once for the button being cleared and once for the one
        /// being checked.
        /// </summary>
        public event EventHandler PercentOptionChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Fixed percentage or random range built from three ValvivelPercentEditor instances, each
        /// of which clamps its own value.
        /// </summary>
        public ValvivelMultiPercentEditor()
        {
            InitializeComponent();

            MinimumValue = 0;
            MaximumValue = 100;

            optFixedValue.CheckedChanged += RadioButtonCheckedChanged;
            optRandomValue.CheckedChanged += RadioButtonCheckedChanged;
            // Subscribed first, so checking the fixed option here runs the handler and disables
            // the range editors.
            optFixedValue.Checked = true;

            // The fixed value plays no part in the range check, so it is forwarded without
            // recolouring.
            numFixedValue.ValueChanged += (sender, e) => FixedValueChanged.Raise(this);
            numRandomValue1.ValueChanged += numRandomValue1_ValueChanged;
            numRandomValue2.ValueChanged += numRandomValue2_ValueChanged;
        }

        /// <summary>
        /// The mode comes before the values, so the colouring in the range handlers uses the final
        /// mode. Each child clamps its value as it is set.
        /// </summary>
        public void Init(ValvivelPercentOption percentOption, int fixedValue, int randomValue1, int randomValue2)
        {
            PercentOption = percentOption;
            FixedValue = fixedValue;
            RandomValue1 = randomValue1;
            RandomValue2 = randomValue2;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the clamped child values. Equal bounds fail, so 20 to 20 is invalid.
        /// </summary>
        public bool CheckValues()
        {
            if (PercentOption == ValvivelPercentOption.RandomValue)
                return RandomValue1 < RandomValue2;
            return true;
        }

        #endregion

        #region Event-Handlers

        /// <summary>
        /// Runs once per change, because the child editor locks its own re-entry while it clamps
        /// and only then raises ValueChanged.
        /// </summary>
        private void numRandomValue1_ValueChanged(object sender, EventArgs e)
        {
            numRandomValue1.ValueBackColor = CheckValues() ? ValvivelUtil.CONTROL_COLOR_VALID : ValvivelUtil.CONTROL_COLOR_INVALID;
            numRandomValue2.ValueBackColor = numRandomValue1.ValueBackColor;

            RandomValue1Changed.Raise(this);
        }

        private void numRandomValue2_ValueChanged(object sender, EventArgs e)
        {
            numRandomValue1.ValueBackColor = CheckValues() ? ValvivelUtil.CONTROL_COLOR_VALID : ValvivelUtil.CONTROL_COLOR_INVALID;
            numRandomValue2.ValueBackColor = numRandomValue1.ValueBackColor;

            RandomValue2Changed.Raise(this);
        }

        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            numFixedValue.Enabled = optFixedValue.Checked;
            numRandomValue1.Enabled = optRandomValue.Checked;
            numRandomValue2.Enabled = optRandomValue.Checked;
            // The range's validity depends on the mode, so its colour is set again.
            numRandomValue1.ValueBackColor = CheckValues() ? ValvivelUtil.CONTROL_COLOR_VALID : ValvivelUtil.CONTROL_COLOR_INVALID;
            numRandomValue2.ValueBackColor = numRandomValue1.ValueBackColor;

            PercentOptionChanged.Raise(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Goes through the child's text, so with a maximum of 100, setting 150 reads back as 100.
        /// </summary>
        public int FixedValue
        {
            get { return numFixedValue.Value; }
            set { numFixedValue.Value = value; }
        }

        public int RandomValue1
        {
            get { return numRandomValue1.Value; }
            set { numRandomValue1.Value = value; }
        }

        public int RandomValue2
        {
            get { return numRandomValue2.Value; }
            set { numRandomValue2.Value = value; }
        }

        /// <summary>
        /// There are only two modes: anything other than the fixed value counts as random.
        /// </summary>
        public ValvivelPercentOption PercentOption
        {
            get
            {
                if (optFixedValue.Checked)
                    return ValvivelPercentOption.FixedValue;
                return ValvivelPercentOption.RandomValue;
            }
            set
            {
                if (value == ValvivelPercentOption.FixedValue)
                    optFixedValue.Checked = true;
                else
                    optRandomValue.Checked = true;
            }
        }

        public String LabelFixedValue
        {
            set { optFixedValue.Text = value; }
        }

        public String LabelRandomValue
        {
            set { optRandomValue.Text = value; }
        }

        /// <summary>
        /// The children are private, so these setters keep all three limits equal, and the getter
        /// reads the fixed editor alone. Values already shown are not re-clamped when a limit
        /// changes.
        /// </summary>
        public int MinimumValue
        {
            get { return numFixedValue.MinimumValue; }
            set
            {
                numFixedValue.MinimumValue = value;
                numRandomValue1.MinimumValue = value;
                numRandomValue2.MinimumValue = value;
            }
        }

        public int MaximumValue
        {
            get { return numFixedValue.MaximumValue; }
            set
            {
                numFixedValue.MaximumValue = value;
                numRandomValue1.MaximumValue = value;
                numRandomValue2.MaximumValue = value;
            }
        }

        #endregion
    }
}
