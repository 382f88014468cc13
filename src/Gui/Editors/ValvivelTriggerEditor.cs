/*
 * Edits one trigger of a pin in a profile through a WinForms user control. Init is called first:
 * it takes the profile, pin and editor mode, fills the start-phase list and wires the time and
 * percent editors so that each edit is written straight into the current trigger. ShowTrigger then
 * binds a trigger, rebuilds the trigger-type list, loads all values into the controls and lays
 * them out for the trigger's type. The _isInitialized flag is shared by these steps and stops the
 * combo box handlers from changing the trigger while the lists are bound or selected in code.
 * CheckValues is meant to run before the edited trigger is accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Logic.GroupAction;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Gui.Editors
{
    public partial class ValvivelTriggerEditor : UserControl
    {
        #region FIELDS

        private ValvivelProfile _profile = null;
        private ValvivelPin _pin = null;
        private ValvivelTrigger _trigger = null;
        /// <summary>
        /// Pairs of display text and selection bound to cboTriggerType: six single trigger types,
        /// then any group triggers offered for this pin.
        /// </summary>
        private List<KeyValuePair<String, ValvivelTriggerSelection>> _triggerTypes = null;
        /// <summary>
        /// Pairs of translated label and one of the three start-phase codes below, bound to
        /// cboRandomStartPhase so that SelectedValue is a code.
        /// </summary>
        private List<KeyValuePair<String, String>> _randomStartPhases = null;
        /// <summary>
        /// While false, both combo box SelectedIndexChanged handlers return at once, so binding a
        /// data source or selecting in code leaves the trigger as it is.
        /// </summary>
        private bool _isInitialized = false;
        private bool _isGroupTriggerEditor = false;
        private const String _START_PHASE_ON = "ON";
        private const String _START_PHASE_OFF = "OFF";
        private const String _START_PHASE_RANDOM = "RANDOM";
        #endregion

        #region CONSTRUCTOR

        public ValvivelTriggerEditor()
        {            
            InitializeComponent();
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Must run before ShowTrigger, since InitTriggerTypesComboBox reads _profile and _pin. On
        /// the first call _isInitialized is still false, so selection changes raised while binding
        /// cboRandomStartPhase are ignored.
        /// </summary>
        public void Init(ValvivelProfile profile, ValvivelPin pin, Boolean isGroupTriggerEditor)
        {
            _profile = profile;
            _pin = pin;
            _isGroupTriggerEditor = isGroupTriggerEditor;

            timDelay.LabelNoTime = ValvivelMultiLanguage.Translate("None");
            timDelay.LabelFixedTime = ValvivelMultiLanguage.Translate("Fixed delay:");
            timDelay.LabelRandomTime = ValvivelMultiLanguage.Translate("Random delay between:");
            _randomStartPhases = new List<KeyValuePair<String, String>>() 
            {
                new KeyValuePair<String, String>(ValvivelMultiLanguage.Translate("Activated"), _START_PHASE_ON),
                new KeyValuePair<String, String>(ValvivelMultiLanguage.Translate("Deactivated"), _START_PHASE_OFF), 
                new KeyValuePair<String, String>(ValvivelMultiLanguage.Translate("Random"), _START_PHASE_RANDOM)
            };
            cboRandomStartPhase.DataSource = _randomStartPhases;
            cboRandomStartPhase.DisplayMember = "Key";
            cboRandomStartPhase.ValueMember = "Value";

            // These handlers read the _trigger field when they fire, so they always write into
            // whichever trigger ShowTrigger bound last. None of them checks _isInitialized.
            timDelay.FixedValueChanged += (sender, e) => _trigger.DelayFixedMs = timDelay.FixedValueMs;
            timDelay.RandomValue1Changed += (sender, e) => _trigger.DelayRandomMs1 = timDelay.RandomValue1Ms;
            timDelay.RandomValue2Changed += (sender, e) => _trigger.DelayRandomMs2 = timDelay.RandomValue2Ms;
            timDelay.TimeOptionChanged += (sender, e) => _trigger.DelayTimeOption = timDelay.TimeOption;
            timRandom1.Value1Changed += (sender, e) => _trigger.RandomOnMs1 = timRandom1.Value1Ms;
            timRandom1.Value2Changed += (sender, e) => _trigger.RandomOnMs2 = timRandom1.Value2Ms;
            timRandom2.Value1Changed += (sender, e) => _trigger.RandomOffMs1 = timRandom2.Value1Ms;
            timRandom2.Value2Changed += (sender, e) => _trigger.RandomOffMs2 = timRandom2.Value2Ms;
            numInputValue.ValueChanged += (sender, e) => _trigger.InputValuePercent = numInputValue.Value;

            _isInitialized = true;
        }

        /// <summary>
        /// Rebuilds the list for the current _trigger, so ShowTrigger must set _trigger before
        /// calling it. _isInitialized is cleared first; otherwise binding the new list could select
        /// its first entry and run cboTrigger_SelectedIndexChanged, setting the trigger to Always
        /// and giving it a new ID.
        /// </summary>
        private void InitTriggerTypesComboBox()
        {
            ValvivelTriggerSelection triggerType = null;
            _isInitialized = false;

            _triggerTypes = new List<KeyValuePair<String, ValvivelTriggerSelection>>();

            triggerType = new ValvivelTriggerSelection(ValvivelTriggerType.Always);
            _triggerTypes.Add(new KeyValuePair<String, ValvivelTriggerSelection>(triggerType.ToString(), triggerType));

            triggerType = new ValvivelTriggerSelection(ValvivelTriggerType.InputValueGreaterThan);
            _triggerTypes.Add(new KeyValuePair<String, ValvivelTriggerSelection>(triggerType.ToString(), triggerType));

            triggerType = new ValvivelTriggerSelection(ValvivelTriggerType.InputValueLessThan);
            _triggerTypes.Add(new KeyValuePair<String, ValvivelTriggerSelection>(triggerType.ToString(), triggerType));

            triggerType = new ValvivelTriggerSelection(ValvivelTriggerType.Random);
            _triggerTypes.Add(new KeyValuePair<String, ValvivelTriggerSelection>(triggerType.ToString(), triggerType));

            triggerType = new ValvivelTriggerSelection(ValvivelTriggerType.RandomAndInputValueGreaterThan);
            _triggerTypes.Add(new KeyValuePair<String, ValvivelTriggerSelection>(triggerType.ToString(), triggerType));

            triggerType = new ValvivelTriggerSelection(ValvivelTriggerType.RandomAndInputValueLessThan);
            _triggerTypes.Add(new KeyValuePair<String, ValvivelTriggerSelection>(triggerType.ToString(), triggerType));

            // Group triggers are offered only in the action editor; in the group trigger editor
            // just the six single types are listed.
            if (!_isGroupTriggerEditor)
            {
                foreach (ValvivelGroupTrigger groupTrigger in _profile.GroupTriggers)
                {
                    // A group trigger already used by another trigger on this pin is skipped, so a
                    // pin holds each group trigger at most once. The trigger being edited keeps
                    // its own entry. Example: the pin has triggers A (from group G1) and B. While
                    // editing B, G1 is not offered; while editing A, G1 is listed and can be
                    // selected.
                    if (_trigger.ID != groupTrigger.Trigger.ID && _pin.Triggers.Any(i => i.ID == groupTrigger.Trigger.ID))
                        continue;

                    triggerType = new ValvivelTriggerSelection(groupTrigger);
                    _triggerTypes.Add(new KeyValuePair<String, ValvivelTriggerSelection>(triggerType.ToString(), triggerType));
                }
            }

            cboTriggerType.DataSource = _triggerTypes;
            cboTriggerType.DisplayMember = "Key";
            cboTriggerType.ValueMember = "Value";
            _isInitialized = true;
        }

        /// <summary>
        /// Loads a trigger into every control and sets the layout. When it is a group trigger shown
        /// in the action editor, the selection below copies the group trigger's values in first, so
        /// every later line reads those copied values.
        /// </summary>
        public void ShowTrigger(ValvivelTrigger trigger)
        {
            _trigger = trigger;

            InitTriggerTypesComboBox();

            // For a group trigger _isInitialized is true again here, so selecting it runs
            // cboTrigger_SelectedIndexChanged, which takes the group trigger's values and shows
            // lblGroupTrigger. A single trigger is selected with the handler off, so showing it
            // keeps its ID, and lblGroupTrigger is hidden. First throws when nothing matches. A
            // group trigger must be listed in _profile.GroupTriggers under the same ID, and a
            // single trigger's Type must be one of the six types listed above.
            if (_trigger.IsGroupTrigger && !_isGroupTriggerEditor)
                cboTriggerType.SelectedValue = _triggerTypes.First(i => i.Value.Type == ValvivelTriggerSelectionType.GroupTrigger && i.Value.GroupTrigger.Trigger.ID == _trigger.ID).Value;
            else
            {
                _isInitialized = false;
                cboTriggerType.SelectedValue = _triggerTypes.First(i => i.Value.Type == ValvivelTriggerSelectionType.SingleTrigger && i.Value.SingleTriggerType == _trigger.Type).Value;
                _isInitialized = true;
                lblGroupTrigger.Visible = false;
            }

            // StartPhaseRandom is checked before StartPhaseOn, so a trigger with both flags set
            // shows as Random. With _isInitialized true here,
            // cboRandomStartPhase_SelectedIndexChanged runs and writes back flags that give the
            // same result.
            if ((_trigger.Options & ValvivelTriggerOptions.StartPhaseRandom) == ValvivelTriggerOptions.StartPhaseRandom)
                cboRandomStartPhase.SelectedValue = _START_PHASE_RANDOM;
            else
            {
                if ((_trigger.Options & ValvivelTriggerOptions.StartPhaseOn) == ValvivelTriggerOptions.StartPhaseOn)
                    cboRandomStartPhase.SelectedValue = _START_PHASE_ON;
                else
                    cboRandomStartPhase.SelectedValue = _START_PHASE_OFF;
            }

            timDelay.Init(_trigger.DelayTimeOption, _trigger.DelayFixedMs, _trigger.DelayRandomMs1, _trigger.DelayRandomMs2);
            numInputValue.Value = _trigger.InputValuePercent;
            // Setting Checked raises CheckedChanged when the value differs, and that handler
            // writes back the same ResetDuration flag.
            chkResetDuration.Checked = (_trigger.Options & ValvivelTriggerOptions.ResetDuration) == ValvivelTriggerOptions.ResetDuration;
            
            timRandom1.Value1Ms = _trigger.RandomOnMs1;
            timRandom1.Value2Ms = _trigger.RandomOnMs2;
            timRandom2.Value1Ms = _trigger.RandomOffMs1;
            timRandom2.Value2Ms = _trigger.RandomOffMs2;

            UpdateControls();
        }

        /// <summary>
        /// Shows only the rows the trigger type uses and stacks them from Top 46 down. A label sits
        /// 16 px above its control, and each row begins 6 px below the control above it. A type
        /// outside these cases leaves the controls as they are.
        /// </summary>
        private void UpdateControls()
        {
            switch (_trigger.Type)
            {
                case ValvivelTriggerType.Always:
                    {
                        lblInputValue.Visible = false;
                        numInputValue.Visible = false;
                        chkResetDuration.Visible = false;
                        
                        lblDelay.Visible = true;
                        lblDelay.Top = 46;
                        timDelay.Visible = true;
                        timDelay.Top = 62;
                        
                        lblRandom1.Visible = false;
                        timRandom1.Visible = false;
                        lblRandom2.Visible = false;
                        timRandom2.Visible = false;

                        lblRandomStartPhase.Visible = false;
                        cboRandomStartPhase.Visible = false;

                        break;
                    }
                case ValvivelTriggerType.InputValueGreaterThan:
                case ValvivelTriggerType.InputValueLessThan:
                    {
                        lblInputValue.Visible = true;
                        lblInputValue.Top = 46;
                        numInputValue.Visible = true;
                        numInputValue.Top = 62;
                        chkResetDuration.Visible = true;
                        
                        lblDelay.Visible = true;
                        lblDelay.Top = 89;
                        timDelay.Visible = true;
                        timDelay.Top = 105;

                        lblRandom1.Visible = false;
                        timRandom1.Visible = false;
                        lblRandom2.Visible = false;
                        timRandom2.Visible = false;

                        lblRandomStartPhase.Visible = false;
                        cboRandomStartPhase.Visible = false;

                        break;
                    }
                // No threshold row here, so Delay moves up to 46/62. The delay editor is 42 px
                // high, so the activation span starts at 62+42+6 = 110 with its editor at 126. The
                // next rows follow at 126+21+6 = 153/169 and 196/212.
                case ValvivelTriggerType.Random:
                    {
                        lblInputValue.Visible = false;
                        numInputValue.Visible = false;
                        chkResetDuration.Visible = false;

                        lblDelay.Visible = true;
                        lblDelay.Top = 46;
                        timDelay.Visible = true;
                        timDelay.Top = 62;

                        lblRandom1.Visible = true;
                        lblRandom1.Top = 110;
                        timRandom1.Visible = true;
                        timRandom1.Top = 126;

                        lblRandom2.Visible = true;
                        lblRandom2.Top = 153;
                        timRandom2.Visible = true;
                        timRandom2.Top = 169;

                        lblRandomStartPhase.Visible = true;
                        lblRandomStartPhase.Top = 196;
                        cboRandomStartPhase.Visible = true;
                        cboRandomStartPhase.Top = 212;

                        break;
                    }
                // The threshold row takes 46/62, so Delay sits at 89/105 and the later rows at
                // 153/169, 196/212 and 239/255. These are the positions set in the designer.
                case ValvivelTriggerType.RandomAndInputValueGreaterThan:
                case ValvivelTriggerType.RandomAndInputValueLessThan:
                    {
                        lblInputValue.Visible = true;
                        lblInputValue.Top = 46;
                        numInputValue.Visible = true;
                        numInputValue.Top = 62;
                        chkResetDuration.Visible = true;

                        lblDelay.Visible = true;
                        lblDelay.Top = 89;
                        timDelay.Visible = true;
                        timDelay.Top = 105;

                        lblRandom1.Visible = true;
                        lblRandom1.Top = 153;
                        timRandom1.Visible = true;
                        timRandom1.Top = 169;

                        lblRandom2.Visible = true;
                        lblRandom2.Top = 196;
                        timRandom2.Visible = true;
                        timRandom2.Top = 212;

                        lblRandomStartPhase.Visible = true;
                        lblRandomStartPhase.Top = 239;
                        cboRandomStartPhase.Visible = true;
                        cboRandomStartPhase.Top = 255;

                        break;
                    }
            }
        }

        /// <summary>
        /// Shows a message for the first invalid setting found and returns false; it returns true
        /// when all checks pass. The delay is checked for every type. The threshold checks read the
        /// value stored in _trigger, which the numInputValue handler keeps equal to the control.
        /// </summary>
        public Boolean CheckValues()
        {
            // A group trigger shown in the action editor is covered by lblGroupTrigger and takes
            // its values from the group trigger, so no checks are run.
            if (_trigger.IsGroupTrigger && !_isGroupTriggerEditor)
                return true;

            if (!timDelay.CheckValues())
            {
                if (timDelay.TimeOption == ValvivelTimeOption.FixedTime)
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The fixed delay setting is invalid. Please make sure you enter a valid value!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The random delay settings are invalid. Please make sure you enter a valid timespan!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (_trigger.Type == ValvivelTriggerType.Random || _trigger.Type == ValvivelTriggerType.RandomAndInputValueGreaterThan || _trigger.Type == ValvivelTriggerType.RandomAndInputValueLessThan)
            {
                if (!timRandom1.CheckValues() || !timRandom2.CheckValues())
                {
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The random activation and/or deactivation settings are invalid. Please make sure you enter valid timespans!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // A threshold of 100% can never be exceeded, and below, a threshold of 0% can never be
            // undercut. Either case is rejected for the matching comparison types.
            if (_trigger.InputValuePercent == 100
                && (_trigger.Type == ValvivelTriggerType.InputValueGreaterThan || _trigger.Type == ValvivelTriggerType.RandomAndInputValueGreaterThan))
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("The hand controller value can't be greater than 100%. Please enter a value below 100%!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (_trigger.InputValuePercent == 0
                && (_trigger.Type == ValvivelTriggerType.InputValueLessThan || _trigger.Type == ValvivelTriggerType.RandomAndInputValueLessThan))
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("The hand controller value can't be less than 0%. Please enter a value above 0%!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        #endregion

        #region EVENTS

        /// <summary>
        /// Applies a trigger-type choice the user makes; it also runs for the group-trigger
        /// selection that ShowTrigger makes.
        /// </summary>
        private void cboTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            ValvivelTriggerSelection triggerType = cboTriggerType.SelectedValue as ValvivelTriggerSelection;
            switch (triggerType.Type)
            {
                case ValvivelTriggerSelectionType.SingleTrigger:
                    _trigger.Type = triggerType.SingleTriggerType;
                    // In the action editor, choosing a single type gives the trigger a new
                    // brace-format GUID and clears IsGroupTrigger. This breaks its ID match with
                    // the group trigger it may have copied from. In the group trigger editor the
                    // ID is kept.
                    if (!_isGroupTriggerEditor)
                    {
                        _trigger.ID = Guid.NewGuid().ToString("B");
                        _trigger.IsGroupTrigger = false;
                    }
                    lblGroupTrigger.Visible = false;
                    UpdateControls();
                    break;
                // A group trigger takes all values from the chosen group trigger. UpdateControls
                // is not called here because lblGroupTrigger is brought to the front over the
                // editor rows.
                case ValvivelTriggerSelectionType.GroupTrigger:
                    _trigger.CopyTriggerValuesFrom(triggerType.GroupTrigger.Trigger);
                    lblGroupTrigger.Visible = true;
                    lblGroupTrigger.BringToFront();
                    break;
            }

            this.TriggerTypeChanged.Raise(this);
        }

        /// <summary>
        /// Raised after each handled trigger-type selection, single or group, while _isInitialized
        /// is true.
        /// </summary>
        public event EventHandler TriggerTypeChanged;

        /// <summary>
        /// Maps the selected code onto the two start-phase flags. ON sets StartPhaseOn and clears
        /// StartPhaseRandom, OFF clears both, and RANDOM only adds StartPhaseRandom. ShowTrigger
        /// checks StartPhaseRandom first, so the StartPhaseOn flag left in place still shows as
        /// Random.
        /// </summary>
        private void cboRandomStartPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            switch (cboRandomStartPhase.SelectedValue.ToString())
            {
                case _START_PHASE_ON:
                    _trigger.Options &= ~ValvivelTriggerOptions.StartPhaseRandom;
                    _trigger.Options |= ValvivelTriggerOptions.StartPhaseOn;
                    break;
                case _START_PHASE_OFF:
                    _trigger.Options &= ~ValvivelTriggerOptions.StartPhaseRandom;
                    _trigger.Options &= ~ValvivelTriggerOptions.StartPhaseOn;
                    break;
                case _START_PHASE_RANDOM:
                    _trigger.Options |= ValvivelTriggerOptions.StartPhaseRandom;
                    break;
            }
        }

        /// <summary>
        /// Toggles only the ResetDuration bit, leaving the start-phase bits unchanged. It does not
        /// check _isInitialized.
        /// </summary>
        private void chkResetDuration_CheckedChanged(object sender, EventArgs e)
        {
            if (chkResetDuration.Checked)            
                _trigger.Options |= ValvivelTriggerOptions.ResetDuration;            
            else
                _trigger.Options &= ~ValvivelTriggerOptions.ResetDuration;
        }
        #endregion
    }
}
