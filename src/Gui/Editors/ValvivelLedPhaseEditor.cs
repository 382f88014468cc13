/*
 * Edits one LED phase object in a WinForms user control made of a type selector, a duration
 * editor, two percent editors for brightness and four option checkboxes. The constructor fills the
 * type list and wires the duration and brightness editors so each of their changes is written
 * straight into the current phase. ShowLedPhase loads a phase into every control and lays them out
 * for its type. The type combo and checkbox handlers write back only after Init has been called.
 * CheckValues validates the visible settings, stopping at the first invalid one with an error box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace VALVIVEL.PrireVan.Gui.Editors
{
	public class ValvivelLedPhaseEditor : UserControl
	{
		//
		// PROPERTIES
		//

		#region Private fields

		List<KeyValuePair<string, Logic.ValvivelLedPhaseType>> _phaseTypes;
		/// <summary>
		/// Shown only for the hand-controller input type, where it toggles the Inverted flag.
		/// </summary>
		private CheckBox chkOptionInverted;

		#endregion

		#region Private fields

		/// <summary>
		/// Phase being edited, null until ShowLedPhase runs; the handlers, UpdateControls and
		/// CheckValues all read it, so ShowLedPhase must come before any of them.
		/// </summary>
		private Logic.ValvivelLedPhase _phase = null;
		/// <summary>
		/// Gate for the combo and checkbox handlers, false until Init, so any change event raised
		/// while the constructor binds the combo's DataSource, before any phase exists, is ignored.
		/// </summary>
		private bool _isInitialized = false;

		private System.Windows.Forms.Label lblPhaseType;
		private System.Windows.Forms.ComboBox cboPhaseType;
		private System.Windows.Forms.Label lblDuration;
		private ValvivelMultiTimeEditor timDuration;
		private System.Windows.Forms.Label lblBrightness1;
		private ValvivelMultiPercentEditor numBrightness1;
		private ValvivelMultiPercentEditor numBrightness2;
		private System.Windows.Forms.Label lblBrightness2;
		private Label lblOptions;
		private CheckBox chkOptionUseLastPhaseBrightness;
		private CheckBox chkOptionExecuteFirstRunOnly;
		private CheckBox chkOptionDontExecuteOnFirstRun;
		private System.ComponentModel.IContainer components = null;
		#endregion

		//
		// METHODS
		//
		#region Constructors

		public ValvivelLedPhaseEditor()
		{
			InitializeComponent();

			// Item order here is the order shown in the combo; each entry pairs translated display
			// text with the enum value it selects.
			_phaseTypes = new List<KeyValuePair<string, Logic.ValvivelLedPhaseType>>()
			{
				new KeyValuePair<string, Logic.ValvivelLedPhaseType>(Util.MultiLanguage.ValvivelMultiLanguage.Translate("Set LED"), Logic.ValvivelLedPhaseType.SetLed),
				new KeyValuePair<string, Logic.ValvivelLedPhaseType>(Util.MultiLanguage.ValvivelMultiLanguage.Translate("Fade LED"), Logic.ValvivelLedPhaseType.FadeLed),
				new KeyValuePair<string, Logic.ValvivelLedPhaseType>(Util.MultiLanguage.ValvivelMultiLanguage.Translate("Set LED to hand controller value"), Logic.ValvivelLedPhaseType.InputValue),
			};

			// DisplayMember "Key" shows the translated text, and ValueMember "Value" lets
			// SelectedValue be read and set as the phase type enum.
			cboPhaseType.DataSource = _phaseTypes;
			cboPhaseType.DisplayMember = "Key";
			cboPhaseType.ValueMember = "Value";

			//
			// Init multi editors...
			//
			timDuration.LabelNoTime = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Infinite");
			timDuration.LabelFixedTime = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Fixed duration:");
			timDuration.LabelRandomTime = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Random duration between:");
			// These lambdas have no _isInitialized check and write into whichever phase
			// ShowLedPhase loaded last.
			timDuration.TimeOptionChanged += (sender, e) => _phase.DurationTimeOption = timDuration.TimeOption;
			timDuration.FixedValueChanged += (sender, e) => _phase.DurationFixedMs = timDuration.FixedValueMs;
			timDuration.RandomValue1Changed += (sender, e) => _phase.DurationRandomMs1 = timDuration.RandomValue1Ms;
			timDuration.RandomValue2Changed += (sender, e) => _phase.DurationRandomMs2 = timDuration.RandomValue2Ms;

			numBrightness1.LabelFixedValue = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Fixed brightness:");
			numBrightness1.LabelRandomValue = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Random brightness between:");
			numBrightness1.PercentOptionChanged += (sender, e) => _phase.BrightnessPercentOption1 = numBrightness1.PercentOption;
			numBrightness1.FixedValueChanged += (sender, e) => _phase.BrightnessPercentFixed1 = numBrightness1.FixedValue;
			numBrightness1.RandomValue1Changed += (sender, e) => _phase.BrightnessPercentRandom1 = numBrightness1.RandomValue1;
			numBrightness1.RandomValue2Changed += (sender, e) => _phase.BrightnessPercentRandom2 = numBrightness1.RandomValue2;

			numBrightness2.LabelFixedValue = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Fixed brightness:");
			numBrightness2.LabelRandomValue = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Random brightness between:");
			numBrightness2.PercentOptionChanged += (sender, e) => _phase.BrightnessPercentOption2 = numBrightness2.PercentOption;
			numBrightness2.FixedValueChanged += (sender, e) => _phase.BrightnessPercentFixed2 = numBrightness2.FixedValue;
			// The second editor's random range is stored in Random3 and Random4, not Random1 and
			// Random2; ShowLedPhase reads back the same pair, so both sides must change together.
			numBrightness2.RandomValue1Changed += (sender, e) => _phase.BrightnessPercentRandom3 = numBrightness2.RandomValue1;
			numBrightness2.RandomValue2Changed += (sender, e) => _phase.BrightnessPercentRandom4 = numBrightness2.RandomValue2;
		}

		#endregion

		/// <summary>
		/// Only opens the gate for the combo and checkbox handlers.
		/// </summary>
		public void Init()
		{
			_isInitialized = true;
		}

		#region Public methods

		/// <summary>
		/// Keeps a reference to the phase, so later edits change that object directly rather than a
		/// copy held by the editor.
		/// </summary>
		public void ShowLedPhase(Logic.ValvivelLedPhase phase)
		{
			_phase = phase;

			//
			// Update data controls...
			//
			timDuration.TimeOption = _phase.DurationTimeOption;
			timDuration.FixedValueMs = _phase.DurationFixedMs;
			timDuration.RandomValue1Ms = _phase.DurationRandomMs1;
			timDuration.RandomValue2Ms = _phase.DurationRandomMs2;

			numBrightness1.PercentOption = _phase.BrightnessPercentOption1;
			numBrightness1.FixedValue = _phase.BrightnessPercentFixed1;
			numBrightness1.RandomValue1 = _phase.BrightnessPercentRandom1;
			numBrightness1.RandomValue2 = _phase.BrightnessPercentRandom2;

			numBrightness2.PercentOption = _phase.BrightnessPercentOption2;
			numBrightness2.FixedValue = _phase.BrightnessPercentFixed2;
			numBrightness2.RandomValue1 = _phase.BrightnessPercentRandom3;
			numBrightness2.RandomValue2 = _phase.BrightnessPercentRandom4;

			// A flag reads as checked only when its bit is set in Options, e.g. Options = Inverted
			// | DontExecuteOnFirstRun checks this box and the last one and clears the other two.
			chkOptionInverted.Checked = (_phase.Options & Logic.ValvivelLedPhaseOptions.Inverted) == Logic.ValvivelLedPhaseOptions.Inverted;
			chkOptionUseLastPhaseBrightness.Checked = (_phase.Options & Logic.ValvivelLedPhaseOptions.UseLastPhaseBrightness) == Logic.ValvivelLedPhaseOptions.UseLastPhaseBrightness;
			chkOptionExecuteFirstRunOnly.Checked = (_phase.Options & Logic.ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly) == Logic.ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly;
			chkOptionDontExecuteOnFirstRun.Checked = (_phase.Options & Logic.ValvivelLedPhaseOptions.DontExecuteOnFirstRun) == Logic.ValvivelLedPhaseOptions.DontExecuteOnFirstRun;

			// Picks the combo item whose Value equals the phase type.
			cboPhaseType.SelectedValue = _phase.Type;

			// Called directly because the combo handler does nothing before Init, and the layout
			// must still match the loaded type.
			UpdateControls();
		}
		/// <summary>
		/// Returns true only when every check passes; it returns false at the first failure after
		/// one message box, so later problems surface on the next call.
		/// </summary>
		public bool CheckValues()
		{
			//
			// Check duration values...
			//
			if (!timDuration.CheckValues())
			{
				// Fixed-duration mode gets the wording about a single duration; any other mode
				// gets the wording about the random timespan.
				if (timDuration.TimeOption == ValvivelTimeOption.FixedTime)
					MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The phase duration settings are invalid. Please make sure you enter a valid duration!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
					MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The phase duration settings are invalid. Please make sure you enter a valid timespan for the random duration!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
			//
			// Check brightness values...
			//
			if (_phase.Type == Logic.ValvivelLedPhaseType.SetLed)
			{
				// A set phase uses only the first brightness editor, so the hidden second one is
				// not checked.
				if (!numBrightness1.CheckValues())
				{
					if (numBrightness1.PercentOption == ValvivelPercentOption.FixedValue)
						MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The brightness setting is invalid. Please make sure you enter a valid value!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The brightness setting is invalid. Please make sure you enter a valid range for the random value!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}
			}
			// A fade checks its initial brightness before its target; the input-value type checks
			// no brightness at all.
			if (_phase.Type == Logic.ValvivelLedPhaseType.FadeLed)
			{
				if (!numBrightness1.CheckValues())
				{
					if (numBrightness1.PercentOption == ValvivelPercentOption.FixedValue)
						MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The fading initial brightness settings are invalid. Please make sure you enter a valid value!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The fading initial brightness settings are invalid. Please make sure you enter a valid range for the random value!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}
				if (!numBrightness2.CheckValues())
				{
					if (numBrightness2.PercentOption == ValvivelPercentOption.FixedValue)
						MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The fading target brightness settings are invalid. Please make sure you enter a valid value!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The fading target brightness settings are invalid. Please make sure you enter a valid range for the random value!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}
			}
			// The two first-run options exclude each other, so checking both is rejected even
			// though each checkbox handler accepts it.
			if (chkOptionDontExecuteOnFirstRun.Checked && chkOptionExecuteFirstRunOnly.Checked)
			{
				MessageBox.Show(Util.MultiLanguage.ValvivelMultiLanguage.Translate("The options 'Don't execute when triggered for the first time' and 'Excute only when triggered for the first time' can't be combined. Please select either one or the other!"), Util.MultiLanguage.ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			//
			// We're OK...
			//
			return true;

		}

		#endregion

		#region Private methods

		/// <summary>
		/// Rearranges the form for the current phase type: it shows or hides the brightness editors
		/// and option checkboxes and moves the options block up into the space the hidden editors
		/// leave.
		/// </summary>
		private void UpdateControls()
		{
			switch (_phase.Type)
			{
				case Logic.ValvivelLedPhaseType.SetLed:
					//
					// Update visibility of controls...
					//
					timDuration.ShowNoTime = true;
					
					lblBrightness1.Text = Util.MultiLanguage.ValvivelMultiLanguage.Translate("LED brightness:");
					lblBrightness1.Visible = true;
					numBrightness1.Visible = true;

					lblBrightness2.Visible = false;
					numBrightness2.Visible = false;

					// Options move to where the second brightness label sits: label at 174,
					// checkboxes at 190 and 213.
					lblOptions.Top = lblBrightness2.Top;
					chkOptionExecuteFirstRunOnly.Top = lblOptions.Top + 16;
					chkOptionDontExecuteOnFirstRun.Top = chkOptionExecuteFirstRunOnly.Top + 23;
					
					// Hiding a checkbox does not clear its flag, so a bit set under another type
					// stays in Options.
					chkOptionInverted.Visible = false;
					chkOptionUseLastPhaseBrightness.Visible = false;
					break;

				case Logic.ValvivelLedPhaseType.FadeLed:
					// Removes the no-time ("Infinite") choice from the duration editor for a fade.
					timDuration.ShowNoTime = false;

					lblBrightness1.Text = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Fading initial brightness:");
					lblBrightness1.Visible = true;
					numBrightness1.Visible = true;

					lblBrightness2.Text = Util.MultiLanguage.ValvivelMultiLanguage.Translate("Fading target brightness:");
					lblBrightness2.Visible = true;
					numBrightness2.Visible = true;

					// With the second editor at 190 this gives label 238 and checkboxes 254, 277
					// and 300, the designer positions.
					lblOptions.Top = numBrightness2.Top + 48;
					chkOptionExecuteFirstRunOnly.Top = lblOptions.Top + 16;
					chkOptionDontExecuteOnFirstRun.Top = chkOptionExecuteFirstRunOnly.Top + 23;
					chkOptionUseLastPhaseBrightness.Top = chkOptionDontExecuteOnFirstRun.Top + 23;

					chkOptionInverted.Visible = false;
					chkOptionUseLastPhaseBrightness.Visible = true;
					break;

				case Logic.ValvivelLedPhaseType.InputValue:
					timDuration.ShowNoTime = true;

					lblBrightness1.Visible = false;
					numBrightness1.Visible = false;

					lblBrightness2.Visible = false;
					numBrightness2.Visible = false;

					// Options take the first brightness label's place: label at 110, checkboxes at
					// 126, 149 and 172.
					lblOptions.Top = lblBrightness1.Top;
					chkOptionExecuteFirstRunOnly.Top = lblOptions.Top + 16;
					chkOptionDontExecuteOnFirstRun.Top = chkOptionExecuteFirstRunOnly.Top + 23;
					chkOptionInverted.Top = chkOptionDontExecuteOnFirstRun.Top + 23;
					chkOptionInverted.Visible = true;
					chkOptionUseLastPhaseBrightness.Visible = false;
					break;

				default:
					// Any phase type without a layout case above throws here, from both
					// ShowLedPhase and the combo handler.
					throw new NotImplementedException();
			}
		}

		#endregion


		#region UI event handlers

		private void cboPhaseType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_isInitialized)
				return;

			// SelectedValue holds the enum through ValueMember, so the cast gives the chosen type
			// directly.
			_phase.Type = (Logic.ValvivelLedPhaseType)cboPhaseType.SelectedValue;

			UpdateControls();
		}
		private void chkOptionInverted_CheckedChanged(object sender, EventArgs e)
		{
			if (!_isInitialized)
				return;

			// Sets or clears only this flag's bit and leaves the other options untouched; the
			// three handlers below follow the same pattern for their own flags.
			if (chkOptionInverted.Checked)
				_phase.Options |= Logic.ValvivelLedPhaseOptions.Inverted;
			else
				_phase.Options &= ~Logic.ValvivelLedPhaseOptions.Inverted;
		}
		private void chkOptionUseLastPhaseBrightness_CheckedChanged(object sender, EventArgs e)
		{
			if (!_isInitialized)
				return;

			if (chkOptionUseLastPhaseBrightness.Checked)
				_phase.Options |= Logic.ValvivelLedPhaseOptions.UseLastPhaseBrightness;
			else
				_phase.Options &= ~Logic.ValvivelLedPhaseOptions.UseLastPhaseBrightness;

		}
		private void chkOptionExecuteFirstRunOnly_CheckedChanged(object sender, EventArgs e)
		{
			if (!_isInitialized)
				return;

			if (chkOptionExecuteFirstRunOnly.Checked)
				_phase.Options |= Logic.ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly;
			else
				_phase.Options &= ~Logic.ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly;

		}
		private void chkOptionDontExecuteOnFirstRun_CheckedChanged(object sender, EventArgs e)
		{
			if (!_isInitialized)
				return;

			if (chkOptionDontExecuteOnFirstRun.Checked)
				_phase.Options |= Logic.ValvivelLedPhaseOptions.DontExecuteOnFirstRun;
			else
				_phase.Options &= ~Logic.ValvivelLedPhaseOptions.DontExecuteOnFirstRun;

		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only on an explicit Dispose, then lets
			// the base class release the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkOptionInverted = new System.Windows.Forms.CheckBox();
			this.lblPhaseType = new System.Windows.Forms.Label();
			this.cboPhaseType = new System.Windows.Forms.ComboBox();
			this.lblDuration = new System.Windows.Forms.Label();
			this.lblBrightness1 = new System.Windows.Forms.Label();
			this.lblBrightness2 = new System.Windows.Forms.Label();
			this.lblOptions = new System.Windows.Forms.Label();
			this.chkOptionUseLastPhaseBrightness = new System.Windows.Forms.CheckBox();
			this.chkOptionExecuteFirstRunOnly = new System.Windows.Forms.CheckBox();
			this.chkOptionDontExecuteOnFirstRun = new System.Windows.Forms.CheckBox();
			this.numBrightness2 = new VALVIVEL.PrireVan.Gui.Editors.ValvivelMultiPercentEditor();
			this.timDuration = new VALVIVEL.PrireVan.Gui.Editors.ValvivelMultiTimeEditor();
			this.numBrightness1 = new VALVIVEL.PrireVan.Gui.Editors.ValvivelMultiPercentEditor();
			this.SuspendLayout();
			// 
			// chkOptionInverted
			// 
			this.chkOptionInverted.AutoSize = true;
			this.chkOptionInverted.Location = new System.Drawing.Point(3, 323);
			this.chkOptionInverted.Name = "chkOptionInverted";
			this.chkOptionInverted.Size = new System.Drawing.Size(128, 17);
			this.chkOptionInverted.TabIndex = 60;
			this.chkOptionInverted.Text = "Invert LED brightness";
			this.chkOptionInverted.UseVisualStyleBackColor = true;
			this.chkOptionInverted.CheckedChanged += new System.EventHandler(this.chkOptionInverted_CheckedChanged);
			// 
			// lblPhaseType
			// 
			this.lblPhaseType.AutoSize = true;
			this.lblPhaseType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPhaseType.Location = new System.Drawing.Point(0, 3);
			this.lblPhaseType.Name = "lblPhaseType";
			this.lblPhaseType.Size = new System.Drawing.Size(74, 13);
			this.lblPhaseType.TabIndex = 19;
			this.lblPhaseType.Text = "Phase type:";
			// 
			// cboPhaseType
			// 
			this.cboPhaseType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboPhaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPhaseType.FormattingEnabled = true;
			this.cboPhaseType.Location = new System.Drawing.Point(3, 19);
			this.cboPhaseType.Name = "cboPhaseType";
			this.cboPhaseType.Size = new System.Drawing.Size(476, 21);
			this.cboPhaseType.TabIndex = 10;
			this.cboPhaseType.Tag = "IGNORE_LANGUAGE";
			this.cboPhaseType.SelectedIndexChanged += new System.EventHandler(this.cboPhaseType_SelectedIndexChanged);
			// 
			// lblDuration
			// 
			this.lblDuration.AutoSize = true;
			this.lblDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDuration.Location = new System.Drawing.Point(0, 46);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(96, 13);
			this.lblDuration.TabIndex = 23;
			this.lblDuration.Text = "Phase duration:";
			// 
			// lblBrightness1
			// 
			this.lblBrightness1.AutoSize = true;
			this.lblBrightness1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrightness1.Location = new System.Drawing.Point(0, 110);
			this.lblBrightness1.Name = "lblBrightness1";
			this.lblBrightness1.Size = new System.Drawing.Size(97, 13);
			this.lblBrightness1.TabIndex = 25;
			this.lblBrightness1.Text = "LED brightness:";
			// 
			// lblBrightness2
			// 
			this.lblBrightness2.AutoSize = true;
			this.lblBrightness2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrightness2.Location = new System.Drawing.Point(0, 174);
			this.lblBrightness2.Name = "lblBrightness2";
			this.lblBrightness2.Size = new System.Drawing.Size(97, 13);
			this.lblBrightness2.TabIndex = 27;
			this.lblBrightness2.Text = "LED brightness:";
			// 
			// lblOptions
			// 
			this.lblOptions.AutoSize = true;
			this.lblOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOptions.Location = new System.Drawing.Point(0, 238);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new System.Drawing.Size(91, 13);
			this.lblOptions.TabIndex = 31;
			this.lblOptions.Text = "Phase options:";
			// 
			// chkOptionUseLastPhaseBrightness
			// 
			this.chkOptionUseLastPhaseBrightness.AutoSize = true;
			this.chkOptionUseLastPhaseBrightness.Location = new System.Drawing.Point(3, 300);
			this.chkOptionUseLastPhaseBrightness.Name = "chkOptionUseLastPhaseBrightness";
			this.chkOptionUseLastPhaseBrightness.Size = new System.Drawing.Size(280, 17);
			this.chkOptionUseLastPhaseBrightness.TabIndex = 50;
			this.chkOptionUseLastPhaseBrightness.Text = "Use the previous phase\'s brightness as the start value";
			this.chkOptionUseLastPhaseBrightness.UseVisualStyleBackColor = true;
			this.chkOptionUseLastPhaseBrightness.CheckedChanged += new System.EventHandler(this.chkOptionUseLastPhaseBrightness_CheckedChanged);
			// 
			// chkOptionExecuteFirstRunOnly
			// 
			this.chkOptionExecuteFirstRunOnly.AutoSize = true;
			this.chkOptionExecuteFirstRunOnly.Location = new System.Drawing.Point(3, 254);
			this.chkOptionExecuteFirstRunOnly.Name = "chkOptionExecuteFirstRunOnly";
			this.chkOptionExecuteFirstRunOnly.Size = new System.Drawing.Size(326, 17);
			this.chkOptionExecuteFirstRunOnly.TabIndex = 61;
			this.chkOptionExecuteFirstRunOnly.Text = "Run this phase only when the action is triggered for the first time";
			this.chkOptionExecuteFirstRunOnly.UseVisualStyleBackColor = true;
			this.chkOptionExecuteFirstRunOnly.CheckedChanged += new System.EventHandler(this.chkOptionExecuteFirstRunOnly_CheckedChanged);
			// 
			// chkOptionDontExecuteOnFirstRun
			// 
			this.chkOptionDontExecuteOnFirstRun.AutoSize = true;
			this.chkOptionDontExecuteOnFirstRun.Location = new System.Drawing.Point(3, 277);
			this.chkOptionDontExecuteOnFirstRun.Name = "chkOptionDontExecuteOnFirstRun";
			this.chkOptionDontExecuteOnFirstRun.Size = new System.Drawing.Size(327, 17);
			this.chkOptionDontExecuteOnFirstRun.TabIndex = 62;
			this.chkOptionDontExecuteOnFirstRun.Text = "Don\'t run this phase when the action is triggered for the first time";
			this.chkOptionDontExecuteOnFirstRun.UseVisualStyleBackColor = true;
			this.chkOptionDontExecuteOnFirstRun.CheckedChanged += new System.EventHandler(this.chkOptionDontExecuteOnFirstRun_CheckedChanged);
			// 
			// numBrightness2
			// 
			this.numBrightness2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numBrightness2.FixedValue = 0;
			this.numBrightness2.Location = new System.Drawing.Point(3, 190);
			this.numBrightness2.MaximumValue = 100;
			this.numBrightness2.MinimumValue = 0;
			this.numBrightness2.Name = "numBrightness2";
			this.numBrightness2.PercentOption = VALVIVEL.PrireVan.Gui.Editors.ValvivelPercentOption.FixedValue;
			this.numBrightness2.RandomValue1 = 0;
			this.numBrightness2.RandomValue2 = 0;
			this.numBrightness2.Size = new System.Drawing.Size(476, 42);
			this.numBrightness2.TabIndex = 40;
			// 
			// timDuration
			// 
			this.timDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.timDuration.FixedValueMs = ((uint)(0U));
			this.timDuration.Location = new System.Drawing.Point(3, 62);
			this.timDuration.Name = "timDuration";
			this.timDuration.RandomValue1Ms = ((uint)(0U));
			this.timDuration.RandomValue2Ms = ((uint)(0U));
			this.timDuration.Size = new System.Drawing.Size(476, 42);
			this.timDuration.TabIndex = 20;
			this.timDuration.TimeOption = VALVIVEL.PrireVan.Gui.Editors.ValvivelTimeOption.NoTime;
			// 
			// numBrightness1
			// 
			this.numBrightness1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numBrightness1.FixedValue = 0;
			this.numBrightness1.Location = new System.Drawing.Point(3, 126);
			this.numBrightness1.Name = "numBrightness1";
			this.numBrightness1.PercentOption = VALVIVEL.PrireVan.Gui.Editors.ValvivelPercentOption.FixedValue;
			this.numBrightness1.RandomValue1 = 0;
			this.numBrightness1.RandomValue2 = 0;
			this.numBrightness1.Size = new System.Drawing.Size(476, 42);
			this.numBrightness1.TabIndex = 30;
			// 
			// ValvivelLedPhaseEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkOptionDontExecuteOnFirstRun);
			this.Controls.Add(this.chkOptionExecuteFirstRunOnly);
			this.Controls.Add(this.lblOptions);
			this.Controls.Add(this.chkOptionUseLastPhaseBrightness);
			this.Controls.Add(this.numBrightness2);
			this.Controls.Add(this.lblBrightness2);
			this.Controls.Add(this.lblBrightness1);
			this.Controls.Add(this.timDuration);
			this.Controls.Add(this.lblDuration);
			this.Controls.Add(this.cboPhaseType);
			this.Controls.Add(this.chkOptionInverted);
			this.Controls.Add(this.lblPhaseType);
			this.Controls.Add(this.numBrightness1);
			this.Name = "ValvivelLedPhaseEditor";
			this.Size = new System.Drawing.Size(482, 367);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
