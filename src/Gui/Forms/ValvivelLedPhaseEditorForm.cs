using System;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Gui.Forms
{
    /// <summary>
    /// Dialog around ValvivelLedPhaseEditor. It edits a copy of the phase, so Cancel leaves the
    /// caller's phase untouched.
    /// </summary>
    public partial class ValvivelLedPhaseEditorForm : Form
    {
        private ValvivelLedPhase _phase = null;

        public ValvivelLedPhaseEditorForm()
        {
            InitializeComponent();
            ValvivelMultiLanguage.Translate(this);
        }

        public void Init()
        {
            edtPhase.Init();
        }

        /// <summary>
        /// Returns the edited copy on OK, or null on Cancel.
        /// </summary>
        public ValvivelLedPhase ShowLedPhase(ValvivelLedPhase phase)
        {
            _phase = new ValvivelLedPhase(phase);
            edtPhase.ShowLedPhase(_phase);
            if (ShowDialog() == DialogResult.OK) return _phase;
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The editor shows its own message when a value is refused; the dialog then stays open.
            if (!edtPhase.CheckValues()) return;
            DialogResult = DialogResult.OK;
        }
    }
}
