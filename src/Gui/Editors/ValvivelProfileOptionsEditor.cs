/*
 * Shows the option values of one profile in WinForms controls and writes each user edit straight
 * back into that profile, raising ValuesChanged after every write. ShowProfile loads the profile
 * into the controls, and each control's handler then copies its value into one profile member. A
 * timer value of 0 stands for "off" in both directions: ShowProfile turns 0 into an unchecked box,
 * and unchecking a box stores 0. The _isInitialized flag is shared by most handlers: it mutes them
 * until the constructor has finished, and while a text handler rewrites its own box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Util.ToolTips;

namespace VALVIVEL.PrireVan.Gui.Editors
{
    /// <summary>
    /// Editor for the options of one ValvivelProfile. Call ShowProfile before the user edits anything,
    /// because the handlers write to _profile.
    /// </summary>
    public class ValvivelProfileOptionsEditor : UserControl
    {
        #region Variables

        private GroupBox grpCalibration;
        private TextBox txtCalibrationManualMaxValue;
        private TextBox txtCalibrationManualMinValue;
        private TextBox txtCalibrationAutoMinValue;
        private ValvivelTimeEditor timCalibrationResetTimer;
        private Label label3;
        private CheckBox chkCalibrationResetTimerEnabled;
        private Label lblCalibrationManualMaxValue;
        private Label lblCalibrationManualMinValue;
        private Label lblCalibrationAutoMinValue;
        private RadioButton optCalibrationManual;
        private RadioButton optCalibrationAuto;
        private GroupBox grpMiscSettings;
        private ValvivelTimeEditor timTriggerResetTimer;
        private Label label2;
        private CheckBox chkTriggerResetEnabled;
        private ComboBox cboValvivelVersion;
        private Label label1;
        private Panel pnlLedShutdownTimer;
        private RadioButton optLedShutdownFade;
        private RadioButton optLedShutdownSet;
        private ValvivelTimeEditor timLedShutdownFadeMs;
        private ValvivelTimeEditor timLedShutdownTimer;
        private Label label4;
        private CheckBox chkLedShutdownEnabled;
        private Label label6;
        private TextBox txtSoftPwmFrequencyHz;
        private Label label5;
        private Label label7;
        private TextBox txtInputValueSensibilityMs;
        private Label label8;

        /// <summary>
        /// The profile being edited, set by ShowProfile. Every handler that reacts to a user edit
        /// assigns into this field's members, so none of them may run before ShowProfile has set
        /// it.
        /// </summary>
        private ValvivelProfile _profile = null;

        /// <summary>
        /// Serves as a guard in two ways. It stays false until the constructor ends, so events
        /// raised while the controls are being set up do nothing. It is also cleared while a text
        /// handler changes its own box's Text, so the nested TextChanged returns at once.
        /// </summary>
        private bool _isInitialized = false;

        #endregion


        #region Construction and Destruction

        public ValvivelProfileOptionsEditor()
        {
            // RegisterToolTips attaches tooltips to the controls, so it has to run after
            // InitializeComponent has created them.
            this.InitializeComponent();
            this.RegisterToolTips();

            ValvivelMultiLanguage.LanguageChanged += ValvivelMultiLanguage_LanguageChanged;

            // This text must match the case in cboValvivelVersion_SelectedIndexChanged, or choosing it
            // leaves ValvivelVersion unchanged.
            this.cboValvivelVersion.Items.Add("SlotcarLightController V1");
            // This selection raises SelectedIndexChanged while _isInitialized is still false, so
            // the handler returns before it touches the profile, which is still null.
            this.cboValvivelVersion.SelectedIndex = 0;

            _isInitialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Pairs with RegisterToolTips and the language event in the constructor, so neither
            // the manager nor the static event holds on to a disposed editor.
            if (disposing)
                ValvivelMultiLanguage.LanguageChanged -= ValvivelMultiLanguage_LanguageChanged;
            this.UnregisterToolTips();
            base.Dispose(disposing);
        }

        #endregion


        #region Event Handling

        /// <summary>
        /// Raised after each write to the profile. Handlers that return early at their guard do not
        /// raise it.
        /// </summary>
        public event EventHandler ValuesChanged;

        #endregion
        #region Private Methods

        /// <summary>
        /// Each Translate call runs here, at registration, so the tooltip texts are fixed in the
        /// language active at that moment. ValvivelMultiLanguage_LanguageChanged calls this method
        /// again to rebuild them.
        /// </summary>
        private void RegisterToolTips()
        {
            ValvivelToolTipManager.RegisterToolTip(this.chkCalibrationResetTimerEnabled, ValvivelMultiLanguage.Translate("Reset calibration values"), ValvivelMultiLanguage.Translate("Activate this option to reset the hand controller calibration values after a period of inactivity. This allows you to switch between different track voltages within the same VALVIVEL profile."), null, ValvivelToolTipIcon.CheckBox);
            ValvivelToolTipManager.RegisterToolTip(this.chkTriggerResetEnabled, ValvivelMultiLanguage.Translate("Trigger reset"), ValvivelMultiLanguage.Translate("Activate this option to reset all triggers after a period of inactivity. After the trigger reset all actions will be executed for the first time again, so that the phase options related to the first action execution time will applied again."), null, ValvivelToolTipIcon.CheckBox);
            ValvivelToolTipManager.RegisterToolTip(this.chkLedShutdownEnabled, ValvivelMultiLanguage.Translate("LED shutdown"), ValvivelMultiLanguage.Translate("Activate this option to switch or fade off all LEDs after a period of inactivity to prevent them from slowly fading out while power is running low."), null, ValvivelToolTipIcon.CheckBox);
            ValvivelToolTipManager.RegisterToolTip(this.txtSoftPwmFrequencyHz, ValvivelMultiLanguage.Translate("Fading/brightness PWM frequency"), ValvivelMultiLanguage.Translate("This option defines the frequency in Hertz that is used by the PWM (pulse width modulation) to create different brightness levels and fading effects for the LEDs. [NewLine]If you encounter LED flickering, you can try to adjust the frequency by a few Hertz, but higher frequencies will increase CPU usage and might lead to problems with very large profiles."), null, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(this.txtInputValueSensibilityMs, ValvivelMultiLanguage.Translate("Track voltage drop sensibility"), ValvivelMultiLanguage.Translate("This option defines the minimum duration in miliseconds for track voltage drops to be processed by the VALVIVEL. [NewLine]Use this option to make sure that short voltage drops (e.g. caused by dirty spots on the track) will be ignored and won't interrupt your LED actions."), null, ValvivelToolTipIcon.Info);
        }

        /// <summary>
        /// Removes exactly the five controls that RegisterToolTips adds. The two lists must stay in
        /// step.
        /// </summary>
        private void UnregisterToolTips()
        {
            ValvivelToolTipManager.UnregisterToolTip(this.chkCalibrationResetTimerEnabled);
            ValvivelToolTipManager.UnregisterToolTip(this.chkTriggerResetEnabled);
            ValvivelToolTipManager.UnregisterToolTip(this.chkLedShutdownEnabled);
            ValvivelToolTipManager.UnregisterToolTip(this.txtSoftPwmFrequencyHz);
            ValvivelToolTipManager.UnregisterToolTip(this.txtInputValueSensibilityMs);
        }

        #endregion

        #region Public Methods

        public void ShowProfile(ValvivelProfile profile)
        {
            // From here on, the handlers write into this profile.
            _profile = profile;

            // Setting these radio buttons can raise optCalibration_CheckedChanged. That handler
            // writes back the same CalibrationAuto value it was given.
            this.optCalibrationAuto.Checked = _profile.CalibrationAuto;
            this.optCalibrationManual.Checked = !_profile.CalibrationAuto;
            this.txtCalibrationAutoMinValue.Text = _profile.CalibrationAutoMinValue.ToString();
            this.txtCalibrationManualMinValue.Text = _profile.CalibrationManualMinValue.ToString();
            this.txtCalibrationManualMaxValue.Text = _profile.CalibrationManualMaxValue.ToString();
            // Mirrors the enable rule in optCalibration_CheckedChanged: only the boxes of the
            // selected calibration mode can be edited.
            this.lblCalibrationAutoMinValue.Enabled = this.optCalibrationAuto.Checked;
            this.txtCalibrationAutoMinValue.Enabled = this.optCalibrationAuto.Checked;
            this.lblCalibrationManualMinValue.Enabled = !this.optCalibrationAuto.Checked;
            this.txtCalibrationManualMinValue.Enabled = !this.optCalibrationAuto.Checked;
            this.lblCalibrationManualMaxValue.Enabled = !this.optCalibrationAuto.Checked;
            this.txtCalibrationManualMaxValue.Enabled = !this.optCalibrationAuto.Checked;
            // The timer value is set before the checkbox. If checking the box raises its handler,
            // the handler then copies this value rather than a stale one. For example, 30000 gives
            // a checked box and an enabled editor showing 30000, while 0 gives an unchecked box.
            this.timCalibrationResetTimer.ValueMs = _profile.CalibrationTimerMs;
            this.timCalibrationResetTimer.Enabled = (_profile.CalibrationTimerMs != 0);
            this.chkCalibrationResetTimerEnabled.Checked = (_profile.CalibrationTimerMs != 0);
            this.timTriggerResetTimer.ValueMs = _profile.TriggerResetTimerMs;
            this.timTriggerResetTimer.Enabled = (_profile.TriggerResetTimerMs != 0);
            this.chkTriggerResetEnabled.Checked = (_profile.TriggerResetTimerMs != 0);
            this.timLedShutdownTimer.ValueMs = _profile.LedShutdownTimerMs;
            this.timLedShutdownTimer.Enabled = (_profile.LedShutdownTimerMs != 0);
            this.chkLedShutdownEnabled.Checked = (_profile.LedShutdownTimerMs != 0);
            // The fade/set choice panel is usable only while LED shutdown is on.
            this.pnlLedShutdownTimer.Enabled = (_profile.LedShutdownTimerMs != 0);
            // A fade time of 0 means "set to 0% at once", so it selects optLedShutdownSet. Any
            // other value selects the fade option. As with the timers, the value is set before the
            // radio buttons, so their handler stores it.
            this.timLedShutdownFadeMs.ValueMs = _profile.LedShutdownFadeMs;
            this.timLedShutdownFadeMs.Enabled = (_profile.LedShutdownFadeMs != 0);
            this.optLedShutdownFade.Checked = (_profile.LedShutdownFadeMs != 0);
            this.optLedShutdownSet.Checked = (_profile.LedShutdownFadeMs == 0);

            // The combo box holds a single entry. For any other version, the selection is left as
            // it is.
            if (_profile.ValvivelVersion == 1)
                this.cboValvivelVersion.SelectedIndex = 0;

            // Assigning Text raises the TextChanged handler when the text differs. Outside admin
            // mode that handler can clamp the value and write the result back. For example, a
            // stored frequency of 250 is shown and stored as 120.
            this.txtSoftPwmFrequencyHz.Text = _profile.SoftPwmFrequencyHz.ToString();
            this.txtInputValueSensibilityMs.Text = _profile.InputValueSensibilityMs.ToString();

            this.chkLedShutdownEnabled.Checked = (_profile.LedShutdownTimerMs != 0);

            if (_profile.LedShutdownTimerMs != 0)
                this.timLedShutdownTimer.ValueMs = _profile.LedShutdownTimerMs;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Removing the tooltips first and then registering them again rebuilds their texts through
        /// Translate in the new language.
        /// </summary>
        private void ValvivelMultiLanguage_LanguageChanged(object sender, ValvivelLanguageChangedEventArgs e)
        {
            this.UnregisterToolTips();
            this.RegisterToolTips();
        }

        /// <summary>
        /// Lets through only digits and control characters such as Backspace. A minus sign or
        /// letters therefore cannot be typed, and pasting is the way other text reaches the
        /// TextChanged handlers.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtCalibrationAutoMinValue_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            // Any Text assignment below raises this handler again. With the flag cleared, that
            // nested call returns at once, so the profile is written and ValuesChanged raised
            // once, using the final text. For example, typing "2000" sets "1023", the nested call
            // returns, and then 1023 is stored.
            _isInitialized = false;

            // Admin mode skips the clamp, so any value the box can hold goes to the profile, and an
            // empty box gives 0. With MaxLength 4 that is at most 9999, which fits Int32.
            if (!ValvivelUtil.AdminMode)
            {
                // An empty box, or pasted text that is no number, is stored as 0 rather than left
                // unparsed. Values above 1023 are cut down, so typing 2000 leaves "1023" in the box
                // and in the profile.
                if (!Int32.TryParse(this.txtCalibrationAutoMinValue.Text, out _))
                    this.txtCalibrationAutoMinValue.Text = "0";
                else if (Int32.Parse(this.txtCalibrationAutoMinValue.Text) > 1023)
                    this.txtCalibrationAutoMinValue.Text = "1023";
            }

            // TryParse runs again, because in admin mode the box is not normalized. Text that does
            // not parse, such as an empty box, is stored as 0.
            _profile.CalibrationAutoMinValue = Int32.TryParse(this.txtCalibrationAutoMinValue.Text, out int value) ? value : 0;
            this.ValuesChanged.Raise(this);
            // Restoring the flag re-arms every guarded handler, not only this one.
            _isInitialized = true;
        }

        /// <summary>
        /// Follows the same steps as txtCalibrationAutoMinValue_TextChanged for the manual minimum,
        /// with the same 0 to 1023 limit outside admin mode.
        /// </summary>
        private void txtCalibrationManualMinValue_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            _isInitialized = false;

            if (!ValvivelUtil.AdminMode)
            {
                if (!Int32.TryParse(this.txtCalibrationManualMinValue.Text, out _))
                    this.txtCalibrationManualMinValue.Text = "0";
                else if (Int32.Parse(this.txtCalibrationManualMinValue.Text) > 1023)
                    this.txtCalibrationManualMinValue.Text = "1023";
            }

            _profile.CalibrationManualMinValue = Int32.TryParse(this.txtCalibrationManualMinValue.Text, out int value) ? value : 0;
            this.ValuesChanged.Raise(this);
            _isInitialized = true;
        }

        /// <summary>
        /// Follows the same steps for the manual maximum. No check here keeps the maximum above the
        /// manual minimum.
        /// </summary>
        private void txtCalibrationManualMaxValue_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            _isInitialized = false;

            if (!ValvivelUtil.AdminMode)
            {
                if (!Int32.TryParse(this.txtCalibrationManualMaxValue.Text, out _))
                    this.txtCalibrationManualMaxValue.Text = "0";
                else if (Int32.Parse(this.txtCalibrationManualMaxValue.Text) > 1023)
                    this.txtCalibrationManualMaxValue.Text = "1023";
            }

            _profile.CalibrationManualMaxValue = Int32.TryParse(this.txtCalibrationManualMaxValue.Text, out int value) ? value : 0;
            this.ValuesChanged.Raise(this);
            _isInitialized = true;
        }

        /// <summary>
        /// Wired to both calibration radio buttons, so one click can run it once for each button.
        /// Both passes read optCalibrationAuto only, so they reach the same result. It has no
        /// _isInitialized guard.
        /// </summary>
        private void optCalibration_CheckedChanged(object sender, EventArgs e)
        {
            this.lblCalibrationAutoMinValue.Enabled = this.optCalibrationAuto.Checked;
            this.txtCalibrationAutoMinValue.Enabled = this.optCalibrationAuto.Checked;
            this.lblCalibrationManualMinValue.Enabled = !this.optCalibrationAuto.Checked;
            this.txtCalibrationManualMinValue.Enabled = !this.optCalibrationAuto.Checked;
            this.lblCalibrationManualMaxValue.Enabled = !this.optCalibrationAuto.Checked;
            this.txtCalibrationManualMaxValue.Enabled = !this.optCalibrationAuto.Checked;
            _profile.CalibrationAuto = this.optCalibrationAuto.Checked;
            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Checking the box copies whatever the timer editor currently shows. Unchecking stores 0,
        /// which ShowProfile reads back as "off". The timer editor is disabled while the box is
        /// unchecked, so its ValueChanged handler only runs for values the user can edit.
        /// </summary>
        private void chkCalibrationResetTimerEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            this.timCalibrationResetTimer.Enabled = this.chkCalibrationResetTimerEnabled.Checked;

            if (this.chkCalibrationResetTimerEnabled.Checked)
                _profile.CalibrationTimerMs = this.timCalibrationResetTimer.ValueMs;
            else
                _profile.CalibrationTimerMs = 0;

            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Stores the timer value as it changes. Because the editor is disabled while the box is
        /// unchecked, a stored 0 is not overwritten through this path.
        /// </summary>
        private void timCalibrationResetTimer_ValueChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            _profile.CalibrationTimerMs = this.timCalibrationResetTimer.ValueMs;
            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Same on/off rule as the calibration reset. The choice panel is also enabled or disabled,
        /// so fade settings can only be changed while shutdown is on.
        /// </summary>
        private void chkLedShutdownEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            this.timLedShutdownTimer.Enabled = this.chkLedShutdownEnabled.Checked;
            this.pnlLedShutdownTimer.Enabled = this.chkLedShutdownEnabled.Checked;

            if (this.chkLedShutdownEnabled.Checked)
                _profile.LedShutdownTimerMs = this.timLedShutdownTimer.ValueMs;
            else
                _profile.LedShutdownTimerMs = 0;

            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Stores the new shutdown delay as it changes.
        /// </summary>
        private void timLedShutdownTimer_ValueChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            _profile.LedShutdownTimerMs = this.timLedShutdownTimer.ValueMs;
            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Converts the item text back into a version number. Text that matches no case leaves
        /// ValvivelVersion unchanged, but ValuesChanged is still raised.
        /// </summary>
        private void cboValvivelVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            switch (this.cboValvivelVersion.SelectedItem.ToString())
            {
                case "SlotcarLightController V1":
                    _profile.ValvivelVersion = 1;
                    break;
            }

            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Uses the same re-entry guard as the calibration text handlers.
        /// </summary>
        private void txtSoftPwmFrequencyHz_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            _isInitialized = false;

            // Outside admin mode the frequency is kept within 1 to 120 Hz. An empty box, pasted
            // text that is no number, or 0 becomes 1, and 250 becomes 120. MaxLength 3 keeps the
            // parse within Int32.
            if (!ValvivelUtil.AdminMode)
            {
                if (!Int32.TryParse(this.txtSoftPwmFrequencyHz.Text, out _))
                    this.txtSoftPwmFrequencyHz.Text = "1";
                else if (Int32.Parse(this.txtSoftPwmFrequencyHz.Text) < 1)
                    this.txtSoftPwmFrequencyHz.Text = "1";
                else if (Int32.Parse(this.txtSoftPwmFrequencyHz.Text) > 120)
                    this.txtSoftPwmFrequencyHz.Text = "120";
            }

            // In admin mode the box is not limited, so a typed 0 or an empty box stores 0 here.
            _profile.SoftPwmFrequencyHz = Int32.TryParse(this.txtSoftPwmFrequencyHz.Text, out int value) ? value : 0;
            this.ValuesChanged.Raise(this);
            _isInitialized = true;
        }

        /// <summary>
        /// Uses the same re-entry guard as the other text handlers.
        /// </summary>
        private void txtInputValueSensibilityMs_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            _isInitialized = false;

            // Outside admin mode the sensibility is kept within 1 to 100 ms. An empty box, or pasted
            // text that is no number, becomes 1, and 500 becomes 100.
            if (!ValvivelUtil.AdminMode)
            {
                // A typed 0 falls into the "< 1" branch and becomes "1". MaxLength 3 keeps the
                // parse within Int32.
                if (!Int32.TryParse(this.txtInputValueSensibilityMs.Text, out _))
                    this.txtInputValueSensibilityMs.Text = "1";
                else if (Int32.Parse(this.txtInputValueSensibilityMs.Text) < 1)
                    this.txtInputValueSensibilityMs.Text = "1";
                else if (Int32.Parse(this.txtInputValueSensibilityMs.Text) > 100)
                    this.txtInputValueSensibilityMs.Text = "100";
            }

            _profile.InputValueSensibilityMs = Int32.TryParse(this.txtInputValueSensibilityMs.Text, out int value) ? value : 0;
            this.ValuesChanged.Raise(this);
            _isInitialized = true;
        }

        /// <summary>
        /// Same on/off rule as the other reset checkboxes: checking stores the editor's current
        /// value, unchecking stores 0.
        /// </summary>
        private void chkTriggerResetEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            this.timTriggerResetTimer.Enabled = this.chkTriggerResetEnabled.Checked;

            if (this.chkTriggerResetEnabled.Checked)
                _profile.TriggerResetTimerMs = this.timTriggerResetTimer.ValueMs;
            else
                _profile.TriggerResetTimerMs = 0;

            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Stores the new trigger reset delay as it changes.
        /// </summary>
        private void timTriggerResetTimer_ValueChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            _profile.TriggerResetTimerMs = this.timTriggerResetTimer.ValueMs;
            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Wired to both LED shutdown radio buttons, so one switch can run it once for each button.
        /// Each pass derives the value from optLedShutdownFade alone, so the result does not depend
        /// on which runs first. "Set immediately" is stored as a fade time of 0.
        /// </summary>
        private void optLedShutdown_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            this.timLedShutdownFadeMs.Enabled = this.optLedShutdownFade.Checked;

            if (this.optLedShutdownFade.Checked)
                _profile.LedShutdownFadeMs = this.timLedShutdownFadeMs.ValueMs;
            else
                _profile.LedShutdownFadeMs = 0;

            this.ValuesChanged.Raise(this);
        }

        /// <summary>
        /// Stores the fade time as it changes. Its editor is enabled only while the fade option is
        /// selected.
        /// </summary>
        private void timLedShutdownFadeMs_ValueChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            _profile.LedShutdownFadeMs = this.timLedShutdownFadeMs.ValueMs;
            this.ValuesChanged.Raise(this);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCalibration = new System.Windows.Forms.GroupBox();
            this.txtCalibrationManualMaxValue = new System.Windows.Forms.TextBox();
            this.txtCalibrationManualMinValue = new System.Windows.Forms.TextBox();
            this.txtCalibrationAutoMinValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkCalibrationResetTimerEnabled = new System.Windows.Forms.CheckBox();
            this.lblCalibrationManualMaxValue = new System.Windows.Forms.Label();
            this.lblCalibrationManualMinValue = new System.Windows.Forms.Label();
            this.lblCalibrationAutoMinValue = new System.Windows.Forms.Label();
            this.optCalibrationManual = new System.Windows.Forms.RadioButton();
            this.optCalibrationAuto = new System.Windows.Forms.RadioButton();
            this.grpMiscSettings = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtInputValueSensibilityMs = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSoftPwmFrequencyHz = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlLedShutdownTimer = new System.Windows.Forms.Panel();
            this.optLedShutdownFade = new System.Windows.Forms.RadioButton();
            this.optLedShutdownSet = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.chkLedShutdownEnabled = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkTriggerResetEnabled = new System.Windows.Forms.CheckBox();
            this.cboValvivelVersion = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timCalibrationResetTimer = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor();
            this.timLedShutdownFadeMs = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor();
            this.timLedShutdownTimer = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor();
            this.timTriggerResetTimer = new VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeEditor();
            this.grpCalibration.SuspendLayout();
            this.grpMiscSettings.SuspendLayout();
            this.pnlLedShutdownTimer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCalibration
            // 
            this.grpCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCalibration.Controls.Add(this.txtCalibrationManualMaxValue);
            this.grpCalibration.Controls.Add(this.txtCalibrationManualMinValue);
            this.grpCalibration.Controls.Add(this.txtCalibrationAutoMinValue);
            this.grpCalibration.Controls.Add(this.timCalibrationResetTimer);
            this.grpCalibration.Controls.Add(this.label3);
            this.grpCalibration.Controls.Add(this.chkCalibrationResetTimerEnabled);
            this.grpCalibration.Controls.Add(this.lblCalibrationManualMaxValue);
            this.grpCalibration.Controls.Add(this.lblCalibrationManualMinValue);
            this.grpCalibration.Controls.Add(this.lblCalibrationAutoMinValue);
            this.grpCalibration.Controls.Add(this.optCalibrationManual);
            this.grpCalibration.Controls.Add(this.optCalibrationAuto);
            this.grpCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCalibration.Location = new System.Drawing.Point(0, 0);
            this.grpCalibration.Name = "grpCalibration";
            this.grpCalibration.Size = new System.Drawing.Size(514, 122);
            this.grpCalibration.TabIndex = 12;
            this.grpCalibration.TabStop = false;
            this.grpCalibration.Text = "Hand controller calibration:";
            // 
            // txtCalibrationManualMaxValue
            // 
            this.txtCalibrationManualMaxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCalibrationManualMaxValue.Location = new System.Drawing.Point(415, 44);
            this.txtCalibrationManualMaxValue.MaxLength = 4;
            this.txtCalibrationManualMaxValue.Name = "txtCalibrationManualMaxValue";
            this.txtCalibrationManualMaxValue.Size = new System.Drawing.Size(41, 20);
            this.txtCalibrationManualMaxValue.TabIndex = 15;
            this.txtCalibrationManualMaxValue.Text = "0";
            this.txtCalibrationManualMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCalibrationManualMaxValue.TextChanged += new System.EventHandler(this.txtCalibrationManualMaxValue_TextChanged);
            this.txtCalibrationManualMaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtCalibrationManualMinValue
            // 
            this.txtCalibrationManualMinValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCalibrationManualMinValue.Location = new System.Drawing.Point(276, 44);
            this.txtCalibrationManualMinValue.MaxLength = 4;
            this.txtCalibrationManualMinValue.Name = "txtCalibrationManualMinValue";
            this.txtCalibrationManualMinValue.Size = new System.Drawing.Size(41, 20);
            this.txtCalibrationManualMinValue.TabIndex = 14;
            this.txtCalibrationManualMinValue.Text = "0";
            this.txtCalibrationManualMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCalibrationManualMinValue.TextChanged += new System.EventHandler(this.txtCalibrationManualMinValue_TextChanged);
            this.txtCalibrationManualMinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtCalibrationAutoMinValue
            // 
            this.txtCalibrationAutoMinValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCalibrationAutoMinValue.Location = new System.Drawing.Point(276, 18);
            this.txtCalibrationAutoMinValue.MaxLength = 4;
            this.txtCalibrationAutoMinValue.Name = "txtCalibrationAutoMinValue";
            this.txtCalibrationAutoMinValue.Size = new System.Drawing.Size(41, 20);
            this.txtCalibrationAutoMinValue.TabIndex = 13;
            this.txtCalibrationAutoMinValue.Text = "0";
            this.txtCalibrationAutoMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCalibrationAutoMinValue.TextChanged += new System.EventHandler(this.txtCalibrationAutoMinValue_TextChanged);
            this.txtCalibrationAutoMinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Calibration Reset:";
            // 
            // chkCalibrationResetTimerEnabled
            // 
            this.chkCalibrationResetTimerEnabled.AutoSize = true;
            this.chkCalibrationResetTimerEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCalibrationResetTimerEnabled.Location = new System.Drawing.Point(193, 71);
            this.chkCalibrationResetTimerEnabled.Name = "chkCalibrationResetTimerEnabled";
            this.chkCalibrationResetTimerEnabled.Size = new System.Drawing.Size(225, 17);
            this.chkCalibrationResetTimerEnabled.TabIndex = 10;
            this.chkCalibrationResetTimerEnabled.Text = "Reset calibration values after inactivity for:";
            this.chkCalibrationResetTimerEnabled.UseVisualStyleBackColor = true;
            this.chkCalibrationResetTimerEnabled.CheckedChanged += new System.EventHandler(this.chkCalibrationResetTimerEnabled_CheckedChanged);
            // 
            // lblCalibrationManualMaxValue
            // 
            this.lblCalibrationManualMaxValue.AutoSize = true;
            this.lblCalibrationManualMaxValue.Enabled = false;
            this.lblCalibrationManualMaxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalibrationManualMaxValue.Location = new System.Drawing.Point(333, 47);
            this.lblCalibrationManualMaxValue.Name = "lblCalibrationManualMaxValue";
            this.lblCalibrationManualMaxValue.Size = new System.Drawing.Size(83, 13);
            this.lblCalibrationManualMaxValue.TabIndex = 8;
            this.lblCalibrationManualMaxValue.Text = "Maximum value:";
            // 
            // lblCalibrationManualMinValue
            // 
            this.lblCalibrationManualMinValue.AutoSize = true;
            this.lblCalibrationManualMinValue.Enabled = false;
            this.lblCalibrationManualMinValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalibrationManualMinValue.Location = new System.Drawing.Point(190, 47);
            this.lblCalibrationManualMinValue.Name = "lblCalibrationManualMinValue";
            this.lblCalibrationManualMinValue.Size = new System.Drawing.Size(80, 13);
            this.lblCalibrationManualMinValue.TabIndex = 6;
            this.lblCalibrationManualMinValue.Text = "Minimum value:";
            // 
            // lblCalibrationAutoMinValue
            // 
            this.lblCalibrationAutoMinValue.AutoSize = true;
            this.lblCalibrationAutoMinValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalibrationAutoMinValue.Location = new System.Drawing.Point(190, 21);
            this.lblCalibrationAutoMinValue.Name = "lblCalibrationAutoMinValue";
            this.lblCalibrationAutoMinValue.Size = new System.Drawing.Size(80, 13);
            this.lblCalibrationAutoMinValue.TabIndex = 2;
            this.lblCalibrationAutoMinValue.Text = "Minimum value:";
            // 
            // optCalibrationManual
            // 
            this.optCalibrationManual.AutoSize = true;
            this.optCalibrationManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCalibrationManual.Location = new System.Drawing.Point(9, 45);
            this.optCalibrationManual.Name = "optCalibrationManual";
            this.optCalibrationManual.Size = new System.Drawing.Size(114, 17);
            this.optCalibrationManual.TabIndex = 1;
            this.optCalibrationManual.Text = "Manual calibration:";
            this.optCalibrationManual.UseVisualStyleBackColor = true;
            this.optCalibrationManual.CheckedChanged += new System.EventHandler(this.optCalibration_CheckedChanged);
            // 
            // optCalibrationAuto
            // 
            this.optCalibrationAuto.AutoSize = true;
            this.optCalibrationAuto.Checked = true;
            this.optCalibrationAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCalibrationAuto.Location = new System.Drawing.Point(9, 19);
            this.optCalibrationAuto.Name = "optCalibrationAuto";
            this.optCalibrationAuto.Size = new System.Drawing.Size(126, 17);
            this.optCalibrationAuto.TabIndex = 0;
            this.optCalibrationAuto.TabStop = true;
            this.optCalibrationAuto.Text = "Automatic calibration:";
            this.optCalibrationAuto.UseVisualStyleBackColor = true;
            this.optCalibrationAuto.CheckedChanged += new System.EventHandler(this.optCalibration_CheckedChanged);
            // 
            // grpMiscSettings
            // 
            this.grpMiscSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMiscSettings.Controls.Add(this.label7);
            this.grpMiscSettings.Controls.Add(this.txtInputValueSensibilityMs);
            this.grpMiscSettings.Controls.Add(this.label8);
            this.grpMiscSettings.Controls.Add(this.label6);
            this.grpMiscSettings.Controls.Add(this.txtSoftPwmFrequencyHz);
            this.grpMiscSettings.Controls.Add(this.label5);
            this.grpMiscSettings.Controls.Add(this.pnlLedShutdownTimer);
            this.grpMiscSettings.Controls.Add(this.timLedShutdownTimer);
            this.grpMiscSettings.Controls.Add(this.label4);
            this.grpMiscSettings.Controls.Add(this.chkLedShutdownEnabled);
            this.grpMiscSettings.Controls.Add(this.timTriggerResetTimer);
            this.grpMiscSettings.Controls.Add(this.label2);
            this.grpMiscSettings.Controls.Add(this.chkTriggerResetEnabled);
            this.grpMiscSettings.Controls.Add(this.cboValvivelVersion);
            this.grpMiscSettings.Controls.Add(this.label1);
            this.grpMiscSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMiscSettings.Location = new System.Drawing.Point(0, 128);
            this.grpMiscSettings.Name = "grpMiscSettings";
            this.grpMiscSettings.Size = new System.Drawing.Size(514, 263);
            this.grpMiscSettings.TabIndex = 11;
            this.grpMiscSettings.TabStop = false;
            this.grpMiscSettings.Text = "Miscellaneous settings:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(237, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "ms";
            // 
            // txtInputValueSensibilityMs
            // 
            this.txtInputValueSensibilityMs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInputValueSensibilityMs.Location = new System.Drawing.Point(193, 67);
            this.txtInputValueSensibilityMs.MaxLength = 3;
            this.txtInputValueSensibilityMs.Name = "txtInputValueSensibilityMs";
            this.txtInputValueSensibilityMs.Size = new System.Drawing.Size(41, 20);
            this.txtInputValueSensibilityMs.TabIndex = 18;
            this.txtInputValueSensibilityMs.Text = "0";
            this.txtInputValueSensibilityMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInputValueSensibilityMs.TextChanged += new System.EventHandler(this.txtInputValueSensibilityMs_TextChanged);
            this.txtInputValueSensibilityMs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(147, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Track voltage drop sensibility:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(237, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Hz";
            // 
            // txtSoftPwmFrequencyHz
            // 
            this.txtSoftPwmFrequencyHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoftPwmFrequencyHz.Location = new System.Drawing.Point(193, 41);
            this.txtSoftPwmFrequencyHz.MaxLength = 3;
            this.txtSoftPwmFrequencyHz.Name = "txtSoftPwmFrequencyHz";
            this.txtSoftPwmFrequencyHz.Size = new System.Drawing.Size(41, 20);
            this.txtSoftPwmFrequencyHz.TabIndex = 15;
            this.txtSoftPwmFrequencyHz.Text = "0";
            this.txtSoftPwmFrequencyHz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoftPwmFrequencyHz.TextChanged += new System.EventHandler(this.txtSoftPwmFrequencyHz_TextChanged);
            this.txtSoftPwmFrequencyHz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(175, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Fading/brightness PWM frequency:";
            // 
            // pnlLedShutdownTimer
            // 
            this.pnlLedShutdownTimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLedShutdownTimer.Controls.Add(this.optLedShutdownFade);
            this.pnlLedShutdownTimer.Controls.Add(this.optLedShutdownSet);
            this.pnlLedShutdownTimer.Controls.Add(this.timLedShutdownFadeMs);
            this.pnlLedShutdownTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLedShutdownTimer.Location = new System.Drawing.Point(212, 193);
            this.pnlLedShutdownTimer.Name = "pnlLedShutdownTimer";
            this.pnlLedShutdownTimer.Size = new System.Drawing.Size(299, 67);
            this.pnlLedShutdownTimer.TabIndex = 12;
            // 
            // optLedShutdownFade
            // 
            this.optLedShutdownFade.AutoSize = true;
            this.optLedShutdownFade.Location = new System.Drawing.Point(0, 23);
            this.optLedShutdownFade.Name = "optLedShutdownFade";
            this.optLedShutdownFade.Size = new System.Drawing.Size(153, 17);
            this.optLedShutdownFade.TabIndex = 1;
            this.optLedShutdownFade.TabStop = true;
            this.optLedShutdownFade.Text = "Fade all LEDs to 0% within:";
            this.optLedShutdownFade.UseVisualStyleBackColor = true;
            this.optLedShutdownFade.CheckedChanged += new System.EventHandler(this.optLedShutdown_CheckedChanged);
            // 
            // optLedShutdownSet
            // 
            this.optLedShutdownSet.AutoSize = true;
            this.optLedShutdownSet.Location = new System.Drawing.Point(0, 0);
            this.optLedShutdownSet.Name = "optLedShutdownSet";
            this.optLedShutdownSet.Size = new System.Drawing.Size(163, 17);
            this.optLedShutdownSet.TabIndex = 0;
            this.optLedShutdownSet.TabStop = true;
            this.optLedShutdownSet.Text = "Set all LEDs to 0% immediatly";
            this.optLedShutdownSet.UseVisualStyleBackColor = true;
            this.optLedShutdownSet.CheckedChanged += new System.EventHandler(this.optLedShutdown_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "LED shutdown:";
            // 
            // chkLedShutdownEnabled
            // 
            this.chkLedShutdownEnabled.AutoSize = true;
            this.chkLedShutdownEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLedShutdownEnabled.Location = new System.Drawing.Point(193, 143);
            this.chkLedShutdownEnabled.Name = "chkLedShutdownEnabled";
            this.chkLedShutdownEnabled.Size = new System.Drawing.Size(202, 17);
            this.chkLedShutdownEnabled.TabIndex = 5;
            this.chkLedShutdownEnabled.Text = "Shutdown all LEDs after inactivity for:";
            this.chkLedShutdownEnabled.UseVisualStyleBackColor = true;
            this.chkLedShutdownEnabled.CheckedChanged += new System.EventHandler(this.chkLedShutdownEnabled_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Trigger reset:";
            // 
            // chkTriggerResetEnabled
            // 
            this.chkTriggerResetEnabled.AutoSize = true;
            this.chkTriggerResetEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTriggerResetEnabled.Location = new System.Drawing.Point(193, 93);
            this.chkTriggerResetEnabled.Name = "chkTriggerResetEnabled";
            this.chkTriggerResetEnabled.Size = new System.Drawing.Size(190, 17);
            this.chkTriggerResetEnabled.TabIndex = 2;
            this.chkTriggerResetEnabled.Text = "Reset all triggers after inactivity for:";
            this.chkTriggerResetEnabled.UseVisualStyleBackColor = true;
            this.chkTriggerResetEnabled.CheckedChanged += new System.EventHandler(this.chkTriggerResetEnabled_CheckedChanged);
            // 
            // cboValvivelVersion
            // 
            this.cboValvivelVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValvivelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboValvivelVersion.FormattingEnabled = true;
            this.cboValvivelVersion.Location = new System.Drawing.Point(193, 14);
            this.cboValvivelVersion.Name = "cboValvivelVersion";
            this.cboValvivelVersion.Size = new System.Drawing.Size(263, 21);
            this.cboValvivelVersion.TabIndex = 1;
            this.cboValvivelVersion.Tag = "IGNORE_LANGUAGE";
            this.cboValvivelVersion.SelectedIndexChanged += new System.EventHandler(this.cboValvivelVersion_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "VALVIVEL hardware version:";
            // 
            // timCalibrationResetTimer
            // 
            this.timCalibrationResetTimer.Enabled = false;
            this.timCalibrationResetTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timCalibrationResetTimer.Location = new System.Drawing.Point(212, 94);
            this.timCalibrationResetTimer.Name = "timCalibrationResetTimer";
            this.timCalibrationResetTimer.Size = new System.Drawing.Size(77, 21);
            this.timCalibrationResetTimer.TabIndex = 12;
            this.timCalibrationResetTimer.ValueBackColor = System.Drawing.SystemColors.Window;
            this.timCalibrationResetTimer.ValueMs = ((uint)(0u));
            this.timCalibrationResetTimer.ValueChanged += new System.EventHandler(this.timCalibrationResetTimer_ValueChanged);
            // 
            // timLedShutdownFadeMs
            // 
            this.timLedShutdownFadeMs.Enabled = false;
            this.timLedShutdownFadeMs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timLedShutdownFadeMs.Location = new System.Drawing.Point(0, 46);
            this.timLedShutdownFadeMs.Name = "timLedShutdownFadeMs";
            this.timLedShutdownFadeMs.Size = new System.Drawing.Size(77, 21);
            this.timLedShutdownFadeMs.TabIndex = 9;
            this.timLedShutdownFadeMs.ValueBackColor = System.Drawing.SystemColors.Window;
            this.timLedShutdownFadeMs.ValueMs = ((uint)(0u));
            this.timLedShutdownFadeMs.ValueChanged += new System.EventHandler(this.timLedShutdownFadeMs_ValueChanged);
            // 
            // timLedShutdownTimer
            // 
            this.timLedShutdownTimer.Enabled = false;
            this.timLedShutdownTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timLedShutdownTimer.Location = new System.Drawing.Point(212, 166);
            this.timLedShutdownTimer.Name = "timLedShutdownTimer";
            this.timLedShutdownTimer.Size = new System.Drawing.Size(77, 21);
            this.timLedShutdownTimer.TabIndex = 7;
            this.timLedShutdownTimer.ValueBackColor = System.Drawing.SystemColors.Window;
            this.timLedShutdownTimer.ValueMs = ((uint)(0u));
            this.timLedShutdownTimer.ValueChanged += new System.EventHandler(this.timLedShutdownTimer_ValueChanged);
            // 
            // timTriggerResetTimer
            // 
            this.timTriggerResetTimer.Enabled = false;
            this.timTriggerResetTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timTriggerResetTimer.Location = new System.Drawing.Point(212, 116);
            this.timTriggerResetTimer.Name = "timTriggerResetTimer";
            this.timTriggerResetTimer.Size = new System.Drawing.Size(77, 21);
            this.timTriggerResetTimer.TabIndex = 4;
            this.timTriggerResetTimer.ValueBackColor = System.Drawing.SystemColors.Window;
            this.timTriggerResetTimer.ValueMs = ((uint)(0u));
            this.timTriggerResetTimer.ValueChanged += new System.EventHandler(this.timTriggerResetTimer_ValueChanged);
            // 
            // ValvivelProfileOptionsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpCalibration);
            this.Controls.Add(this.grpMiscSettings);
            this.Name = "ValvivelProfileOptionsEditor";
            this.Size = new System.Drawing.Size(514, 391);
            this.grpCalibration.ResumeLayout(false);
            this.grpCalibration.PerformLayout();
            this.grpMiscSettings.ResumeLayout(false);
            this.grpMiscSettings.PerformLayout();
            this.pnlLedShutdownTimer.ResumeLayout(false);
            this.pnlLedShutdownTimer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
