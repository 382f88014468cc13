#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace VALVIVEL.PrireVan.Gui.Editors
{
    /// <summary>
    ///     VALVIVEL-Editor zum Bearbeiten von Prozentwerten.
    /// </summary>
    public partial class ValvivelPercentEditor : UserControl
    {
        #region Events

        public event EventHandler ValueChanged;

        #endregion

        #region Fields

        /// <summary>
        /// Set while the TextChanged handler runs, so the text it rewrites while clamping does not
        /// re-enter the handler.
        /// </summary>
        private bool _eventsLocked = false;

        #endregion

        #region Constructors

        /// <summary>
        ///     CTOR
        /// </summary>
        public ValvivelPercentEditor()
        {
            InitializeComponent();

            MinimumValue = 0;
            MaximumValue = 100;

            // Selects "%", the only unit, so the unit box is not shown blank.
            cboUnit.SelectedIndex = 0;
        }

        #endregion

        #region Event-Handlers

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (_eventsLocked)
                return;

            _eventsLocked = true;

            // Empty text, or pasted text that is no number, becomes the minimum. One rewrite is
            // always enough, so the checks are exclusive.
            if (!int.TryParse(txtValue.Text, out _))
                txtValue.Text = MinimumValue.ToString();
            else if (int.Parse(txtValue.Text) < MinimumValue)
                txtValue.Text = MinimumValue.ToString();
            else if (int.Parse(txtValue.Text) > MaximumValue)
                txtValue.Text = MaximumValue.ToString();

            // Raised once per edit, because the nested TextChanged caused by a rewrite returns
            // early.
            ValueChanged.Raise(this);

            _eventsLocked = false;
        }

        #endregion

        #region Properties

        public Color ValueBackColor
        {
            get { return txtValue.BackColor; }
            set { txtValue.BackColor = value; }
        }

        /// <summary>
        ///     Wert der im Editor angezeigt wird.
        /// </summary>
        public int Value
        {
            get { return int.Parse(txtValue.Text); }
            set { txtValue.Text = value.ToString(); }
        }

        /// <summary>
        ///     Der kleinste Wert, den der Editor aufnehmen kann.
        /// </summary>
        public int MinimumValue { get; set; }

        /// <summary>
        ///     Der höchste Wert, den der Editor aufnehmen kann.
        /// </summary>
        public int MaximumValue { get; set; }

        #endregion
    }
}
