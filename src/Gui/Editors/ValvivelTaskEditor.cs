using System;
using System.Linq;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Util.ToolTips;

namespace VALVIVEL.PrireVan.Gui.Editors
{
    /// <summary>
    /// Edits the task of an action in place: its label, its options, its LED phases, a speed
    /// factor for the phase durations and the minimum/maximum duration and loops.
    /// </summary>
    public partial class ValvivelTaskEditor : UserControl
    {
        #region Fields

        private ValvivelTask _task = null;
        /// <summary>
        /// The phases as they were shown or last changed in the phase list. The speed factor always
        /// scales from these, so moving the slider back and forth does not add up rounding errors.
        /// </summary>
        private ValvivelTask _baseTask = null;
        private bool _eventsLocked = false;

        #endregion

        #region Constructor

        public ValvivelTaskEditor()
        {
            InitializeComponent();

            ValvivelToolTipManager.RegisterToolTip(chkRandomStartPhase, ValvivelMultiLanguage.Translate("Random start phase"), ValvivelMultiLanguage.Translate("The action starts with a randomly chosen phase instead of the first one."), null, ValvivelToolTipIcon.CheckBox);
            ValvivelToolTipManager.RegisterToolTip(chkBounceBackPhases, ValvivelMultiLanguage.Translate("Bounce back phases"), ValvivelMultiLanguage.Translate("After the last phase the phases run backwards to the first one instead of starting over."), null, ValvivelToolTipIcon.CheckBox);
            ValvivelToolTipManager.RegisterToolTip(trkSpeed, ValvivelMultiLanguage.Translate("Phase speed"), ValvivelMultiLanguage.Translate("Makes all phases of this action faster or slower. At 200% every phase takes half as long, at 50% twice as long."), null, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(chkSpeedIgnoreFirstRun, ValvivelMultiLanguage.Translate("Keep first-run-only phases"), ValvivelMultiLanguage.Translate("Phases that run only when the action is triggered for the first time keep their duration when the speed is changed."), null, ValvivelToolTipIcon.CheckBox);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            ValvivelToolTipManager.UnregisterToolTip(chkRandomStartPhase);
            ValvivelToolTipManager.UnregisterToolTip(chkBounceBackPhases);
            ValvivelToolTipManager.UnregisterToolTip(trkSpeed);
            ValvivelToolTipManager.UnregisterToolTip(chkSpeedIgnoreFirstRun);
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        public void Init()
        {
            pnlPhases.Init();
        }

        /// <summary>
        /// Shows the task. All edits are written into it at once.
        /// </summary>
        public void ShowTask(ValvivelTask task)
        {
            _task = task;

            _eventsLocked = true;
            txtLabel.Text = _task.Label;
            chkRandomStartPhase.Checked = (_task.Options & ValvivelTaskOptions.RandomStartPhase) == ValvivelTaskOptions.RandomStartPhase;
            chkBounceBackPhases.Checked = (_task.Options & ValvivelTaskOptions.BounceBackPhases) == ValvivelTaskOptions.BounceBackPhases;
            pnlPhases.ShowTask(_task);
            edtDuration.ShowTask(_task);
            ResetSpeed();
            _eventsLocked = false;

            UpdateDurations();
        }

        public bool CheckValues()
        {
            return edtDuration.CheckValues();
        }

        /// <summary>
        /// The current phases become the base of the speed factor, and the factor goes back to 100%.
        /// </summary>
        private void ResetSpeed()
        {
            _baseTask = new ValvivelTask(_task);
            trkSpeed.Value = 100;
            lblSpeedValue.Text = "100%";
        }

        private void ScalePhases()
        {
            // The phases are first set back to the base, so first-run-only phases get their old
            // duration back when they are left out of the scaling later.
            _task.LedPhases = _baseTask.LedPhases.Select(i => new ValvivelLedPhase(i)).ToList();
            // The speed is the inverse of the duration factor: 200% halves every duration.
            _task.ScalePhases(_baseTask, 100f / trkSpeed.Value, chkSpeedIgnoreFirstRun.Checked);
            lblSpeedValue.Text = string.Format("{0}%", trkSpeed.Value);
            pnlPhases.ShowTask(_task);
            UpdateDurations();
        }

        /// <summary>
        /// The duration editor reads the run sums of the task, so they are calculated first.
        /// </summary>
        private void UpdateDurations()
        {
            _task.CalculateTaskDuration();
            edtDuration.UpdateStatusBars();
        }

        #endregion

        #region Event handling

        private void txtLabel_TextChanged(object sender, EventArgs e)
        {
            if (_eventsLocked) return;
            _task.Label = txtLabel.Text;
        }

        private void chkRandomStartPhase_CheckedChanged(object sender, EventArgs e)
        {
            if (_eventsLocked) return;
            if (chkRandomStartPhase.Checked) _task.Options |= ValvivelTaskOptions.RandomStartPhase;
            else _task.Options &= ~ValvivelTaskOptions.RandomStartPhase;
        }

        private void chkBounceBackPhases_CheckedChanged(object sender, EventArgs e)
        {
            if (_eventsLocked) return;
            if (chkBounceBackPhases.Checked) _task.Options |= ValvivelTaskOptions.BounceBackPhases;
            else _task.Options &= ~ValvivelTaskOptions.BounceBackPhases;
        }

        private void pnlPhases_PhasesChanged(object sender, EventArgs e)
        {
            // ScalePhases matches phases by position, so after an add, move or edit the changed
            // list becomes the new base.
            _eventsLocked = true;
            ResetSpeed();
            _eventsLocked = false;
            UpdateDurations();
        }

        private void trkSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (_eventsLocked) return;
            ScalePhases();
        }

        private void chkSpeedIgnoreFirstRun_CheckedChanged(object sender, EventArgs e)
        {
            if (_eventsLocked) return;
            ScalePhases();
        }

        #endregion
    }
}
