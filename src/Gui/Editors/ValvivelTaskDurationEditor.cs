/*
 * A WinForms control for editing a task's minimum and maximum action duration, each as a time and
 * as a count of phase loops, through four sub-editors. ShowTask copies the task's sixteen duration
 * and loop values into the sub-editors while events are locked. After that, any change in a
 * sub-editor calls ApplyValues, which writes all sixteen values straight back into the same task
 * object and then calls UpdateStatusBars to refresh the two summary labels. CheckValues runs the
 * sub-editors' own checks in a fixed order and reports only the first failure. ApplyValues and
 * UpdateStatusBars read _task, so ShowTask must be called before any unlocked change event or
 * status refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Gui.Editors
{
    /// <summary>
    /// A control allowing the user to edit the minimum and maximum duration of a task.
    /// </summary>
    public class ValvivelTaskDurationEditor : UserControl
    {
        /// <summary>
        /// The task being edited, null until ShowTask runs. ApplyValues changes this object in
        /// place on every edit, so there is no separate confirm step in this control.
        /// </summary>
        private ValvivelTask _task = null;
        /// <summary>
        /// True only while ShowTask is loading the sub-editors, so that change events raised by
        /// those assignments do not write a half-loaded state back into the task.
        /// </summary>
        private bool _eventsLocked = false;
        private ValvivelMultiTimeEditor timMinDuration;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ValvivelMultiTimeEditor timMaxDuration;
        private ValvivelMultiNumberEditor numMinLoops;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ValvivelMultiNumberEditor numMaxLoops;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.StatusStrip barMinimumDuration;
        private System.Windows.Forms.ToolStripStatusLabel lblMinimumDuration;
        private System.Windows.Forms.StatusStrip barMaximumDuration;
        private System.Windows.Forms.ToolStripStatusLabel lblMaximumDuration;

        /// <summary>
        /// Creates a new instance of this control.
        /// </summary>
        public ValvivelTaskDurationEditor()
        {
            // Must run first, because it creates the sub-editors that the lines below configure
            // and subscribe to.
            InitializeComponent();

            // configure editors
            timMinDuration.LabelNoTime = ValvivelMultiLanguage.Translate("Infinite");
            timMinDuration.LabelFixedTime = ValvivelMultiLanguage.Translate("Fixed duration:");
            timMinDuration.LabelRandomTime = ValvivelMultiLanguage.Translate("Random duration between:");
            // All four events of every sub-editor go to ApplyValues, which rewrites every task
            // field rather than only the one that changed.
            timMinDuration.TimeOptionChanged += new EventHandler((sender, e) => { ApplyValues(); });
            timMinDuration.FixedValueChanged += new EventHandler((sender, e) => { ApplyValues(); });
            timMinDuration.RandomValue1Changed += new EventHandler((sender, e) => { ApplyValues(); });
            timMinDuration.RandomValue2Changed += new EventHandler((sender, e) => { ApplyValues(); });

            timMaxDuration.LabelNoTime = ValvivelMultiLanguage.Translate("Infinite");
            timMaxDuration.LabelFixedTime = ValvivelMultiLanguage.Translate("Fixed duration:");
            timMaxDuration.LabelRandomTime = ValvivelMultiLanguage.Translate("Random duration between:");
            timMaxDuration.TimeOptionChanged += new EventHandler((sender, e) => { ApplyValues(); });
            timMaxDuration.FixedValueChanged += new EventHandler((sender, e) => { ApplyValues(); });
            timMaxDuration.RandomValue1Changed += new EventHandler((sender, e) => { ApplyValues(); });
            timMaxDuration.RandomValue2Changed += new EventHandler((sender, e) => { ApplyValues(); });

            // Caps both loop editors at 255. This overrides the 99999 set in InitializeComponent
            // and only holds because it runs after that call.
            numMinLoops.MaximumValue = 255;
            numMinLoops.LabelNoNumber = ValvivelMultiLanguage.Translate("Infinite");
            numMinLoops.LabelFixedNumber = ValvivelMultiLanguage.Translate("Fixed amount:");
            numMinLoops.LabelRandomNumber = ValvivelMultiLanguage.Translate("Random amount between:");
            numMinLoops.NumberOptionChanged += new EventHandler((sender, e) => { ApplyValues(); });
            numMinLoops.FixedValueChanged += new EventHandler((sender, e) => { ApplyValues(); });
            numMinLoops.RandomValue1Changed += new EventHandler((sender, e) => { ApplyValues(); });
            numMinLoops.RandomValue2Changed += new EventHandler((sender, e) => { ApplyValues(); });

            numMaxLoops.MaximumValue = 255;
            numMaxLoops.LabelNoNumber = ValvivelMultiLanguage.Translate("Infinite");
            numMaxLoops.LabelFixedNumber = ValvivelMultiLanguage.Translate("Fixed amount:");
            numMaxLoops.LabelRandomNumber = ValvivelMultiLanguage.Translate("Random amount between:");
            numMaxLoops.NumberOptionChanged += new EventHandler((sender, e) => { ApplyValues(); });
            numMaxLoops.FixedValueChanged += new EventHandler((sender, e) => { ApplyValues(); });
            numMaxLoops.RandomValue1Changed += new EventHandler((sender, e) => { ApplyValues(); });
            numMaxLoops.RandomValue2Changed += new EventHandler((sender, e) => { ApplyValues(); });
        }

        /// <summary>
        /// Changes the task which was selected by the user to initialize this control.
        /// </summary>
        /// <param name="task">The task to be edited.</param>
        public void ShowTask(ValvivelTask task)
        {
            // set values
            _task = task;

            // Set before the first assignment, so that ApplyValues ignores events from every
            // property set below.
            _eventsLocked = true;

            timMinDuration.TimeOption = _task.MinDurationTimeOption;
            timMinDuration.FixedValueMs = _task.MinDurationFixedMs;
            timMinDuration.RandomValue1Ms = _task.MinDurationRandomMs1;
            timMinDuration.RandomValue2Ms = _task.MinDurationRandomMs2;

            timMaxDuration.TimeOption = _task.MaxDurationTimeOption;
            timMaxDuration.FixedValueMs = _task.MaxDurationFixedMs;
            timMaxDuration.RandomValue1Ms = _task.MaxDurationRandomMs1;
            timMaxDuration.RandomValue2Ms = _task.MaxDurationRandomMs2;

            numMinLoops.NumberOption = _task.MinLoopsNumberOption;
            numMinLoops.FixedValue = _task.MinLoopsFixed;
            numMinLoops.RandomValue1 = _task.MinLoopsRandom1;
            numMinLoops.RandomValue2 = _task.MinLoopsRandom2;

            numMaxLoops.NumberOption = _task.MaxLoopsNumberOption;
            numMaxLoops.FixedValue = _task.MaxLoopsFixed;
            numMaxLoops.RandomValue1 = _task.MaxLoopsRandom1;
            numMaxLoops.RandomValue2 = _task.MaxLoopsRandom2;

            // Unlocked only after all sixteen values are in place. The status labels are not
            // refreshed here, and UpdateStatusBars is public so it can be called for that.
            _eventsLocked = false;
        }

        /// <summary>
        /// Checks if the values entered by the user were valid
        /// </summary>
        /// <returns>Whether the input was valid</returns>
        public bool CheckValues()
        {
            // time (min)
            if (!timMinDuration.CheckValues())
            {
                // The message depends on the sub-editor's option: FixedTime asks for a valid
                // duration, and any other option gets the random-timespan wording.
                if (timMinDuration.TimeOption == ValvivelTimeOption.FixedTime)
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The minimum duration settings (time) are invalid. Please make sure you enter a valid duration!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The minimum duration settings (time) are invalid. Please make sure you enter a valid timespan for the random duration!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns on the first invalid sub-editor, so at most one message box is shown.
                // The order is minimum time, maximum time, minimum loops, then maximum loops.
                return false;
            }

            // time (max)
            if (!timMaxDuration.CheckValues())
            {
                if (timMaxDuration.TimeOption == ValvivelTimeOption.FixedTime)
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The maximum duration settings (time) are invalid. Please make sure you enter a valid duration!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The maximum duration settings (time) are invalid. Please make sure you enter a valid timespan for the random duration!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // loops (min)
            if (!numMinLoops.CheckValues())
            {
                // FixedNumber gets the single-value message, and any other option gets the
                // random-range message.
                if (numMinLoops.NumberOption == ValvivelNumberOption.FixedNumber)
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The minimum duration settings (phase loops) are invalid. Please make sure you enter a valid value!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The minimum duration settings (phase loops) are invalid. Please make sure you enter a valid range for the random value!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // loops (max)
            if (!numMaxLoops.CheckValues())
            {
                if (numMaxLoops.NumberOption == ValvivelNumberOption.FixedNumber)
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The maximum duration settings (phase loops) are invalid. Please make sure you enter a valid value!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ValvivelMultiLanguage.Translate("The maximum duration settings (phase loops) are invalid. Please make sure you enter a valid range for the random value!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reached only when all four sub-editors pass their own checks.
            return true;
        }

        /// <summary>
        /// Applies the values selected by the user to the task.
        /// </summary>
        private void ApplyValues()
        {
            // Skips writing while ShowTask is loading. Without this, the first loaded property
            // would push the other fields' stale sub-editor values into the task.
            if (_eventsLocked)
                return;

            // save selected time options
            _task.MinDurationTimeOption = timMinDuration.TimeOption;
            // Values are copied whatever the selected option is, so the fixed and random values of
            // an inactive option are kept in the task as well.
            _task.MinDurationFixedMs = timMinDuration.FixedValueMs;
            _task.MinDurationRandomMs1 = timMinDuration.RandomValue1Ms;
            _task.MinDurationRandomMs2 = timMinDuration.RandomValue2Ms;

            _task.MaxDurationTimeOption = timMaxDuration.TimeOption;
            _task.MaxDurationFixedMs = timMaxDuration.FixedValueMs;
            _task.MaxDurationRandomMs1 = timMaxDuration.RandomValue1Ms;
            _task.MaxDurationRandomMs2 = timMaxDuration.RandomValue2Ms;

            _task.MinLoopsNumberOption = numMinLoops.NumberOption;
            _task.MinLoopsFixed = numMinLoops.FixedValue;
            _task.MinLoopsRandom1 = numMinLoops.RandomValue1;
            _task.MinLoopsRandom2 = numMinLoops.RandomValue2;

            _task.MaxLoopsNumberOption = numMaxLoops.NumberOption;
            _task.MaxLoopsFixed = numMaxLoops.FixedValue;
            _task.MaxLoopsRandom1 = numMaxLoops.RandomValue1;
            _task.MaxLoopsRandom2 = numMaxLoops.RandomValue2;

            // Each edit refreshes the summaries, so the labels follow the values that were just
            // written.
            UpdateStatusBars();
        }

        /// <summary>
        /// Computes a low and high estimate in milliseconds for the minimum and the maximum total
        /// action duration, and writes each as text into its status label. A time setting yields
        /// its fixed value twice or its two random values. A loop setting yields first-run sums
        /// plus the other-run sums times (loops minus one). For example, a first run with a fixed
        /// sum of 1000 and random sums of 0..500 gives 1000..1500. Other runs at 800..1200 with 3
        /// fixed loops then give 1000+800*2=2600 to 1500+1200*2=3900.
        /// </summary>
        public void UpdateStatusBars()
        {
            // Every bound starts at 0, and a bound left at 0 is later shown as no limit defined.
            uint minDurationMinMs = 0;
            uint minDurationMaxMs = 0;
            uint minLoopsMinMs = 0;
            uint minLoopsMaxMs = 0;

            uint maxDurationMinMs = 0;
            uint maxDurationMaxMs = 0;
            uint maxSettingMinMs = 0;
            uint maxSettingMaxMs = 0;
            uint maxLoopsMinMs = 0;
            uint maxLoopsMaxMs = 0;
            uint minSettingMinMs = 0;
            uint minSettingMaxMs = 0;

            // The per-run sums come from the task and are added as unsigned milliseconds: the
            // fixed sum plus the smallest or the largest random sum.
            uint firstRunMinMs = _task.FirstRunFixedDurationSum + _task.FirstRunRandomDurationMinSum;
            uint firstRunMaxMs = _task.FirstRunFixedDurationSum + _task.FirstRunRandomDurationMaxSum;
            uint otherRunsMinMs = _task.OtherRunsFixedDurationSum + _task.OtherRunsRandomDurationMinSum;
            uint otherRunsMaxMs = _task.OtherRunsFixedDurationSum + _task.OtherRunsRandomDurationMaxSum;

            // The option is read from the task and the values from the sub-editor, which match
            // after ApplyValues. If the sub-editor's check fails, both bounds stay 0.
            if (_task.MinDurationTimeOption == ValvivelTimeOption.FixedTime && timMinDuration.CheckValues())
            {
                minDurationMinMs = timMinDuration.FixedValueMs;
                minDurationMaxMs = timMinDuration.FixedValueMs;
            }
            else if (_task.MinDurationTimeOption == ValvivelTimeOption.RandomTime && timMinDuration.CheckValues())
            {
                // A random time gives the range RandomValue1Ms to RandomValue2Ms as the low and
                // high bound.
                minDurationMinMs = timMinDuration.RandomValue1Ms;
                minDurationMaxMs = timMinDuration.RandomValue2Ms;
            }

            if (_task.MaxDurationTimeOption == ValvivelTimeOption.FixedTime && timMaxDuration.CheckValues())
            {
                maxDurationMinMs = timMaxDuration.FixedValueMs;
                maxDurationMaxMs = timMaxDuration.FixedValueMs;
            }
            else if (_task.MaxDurationTimeOption == ValvivelTimeOption.RandomTime && timMaxDuration.CheckValues())
            {
                maxDurationMinMs = timMaxDuration.RandomValue1Ms;
                maxDurationMaxMs = timMaxDuration.RandomValue2Ms;
            }

            if (_task.MinLoopsNumberOption == ValvivelNumberOption.FixedNumber && numMinLoops.CheckValues())
            {
                // A fixed loop count n gives one first run plus n-1 other runs, using the minimum
                // sums for the low bound and the maximum sums for the high bound.
                minLoopsMinMs = firstRunMinMs + otherRunsMinMs * (uint)(_task.MinLoopsFixed - 1);
                minLoopsMaxMs = firstRunMaxMs + otherRunsMaxMs * (uint)(_task.MinLoopsFixed - 1);
            }
            else if (_task.MinLoopsNumberOption == ValvivelNumberOption.RandomNumber && numMinLoops.CheckValues())
            {
                // For a random count, the low bound pairs RandomValue1 with the minimum sums, and
                // the high bound pairs RandomValue2 with the maximum sums.
                minLoopsMinMs = firstRunMinMs + otherRunsMinMs * (uint)(_task.MinLoopsRandom1 - 1);
                minLoopsMaxMs = firstRunMaxMs + otherRunsMaxMs * (uint)(_task.MinLoopsRandom2 - 1);
            }

            if (_task.MaxLoopsNumberOption == ValvivelNumberOption.FixedNumber && numMaxLoops.CheckValues())
            {
                // The maximum loop setting uses the same formulas as the minimum loop setting
                // above.
                maxLoopsMinMs = firstRunMinMs + otherRunsMinMs * (uint)(_task.MaxLoopsFixed - 1);
                maxLoopsMaxMs = firstRunMaxMs + otherRunsMaxMs * (uint)(_task.MaxLoopsFixed - 1);
            }
            else if (_task.MaxLoopsNumberOption == ValvivelNumberOption.RandomNumber && numMaxLoops.CheckValues())
            {
                maxLoopsMinMs = firstRunMinMs + otherRunsMinMs * (uint)(_task.MaxLoopsRandom1 - 1);
                maxLoopsMaxMs = firstRunMaxMs + otherRunsMaxMs * (uint)(_task.MaxLoopsRandom2 - 1);
            }

            // If neither a time nor a loop count is set, both minimum values stay 0.
            if (_task.MinDurationTimeOption == ValvivelTimeOption.NoTime && _task.MinLoopsNumberOption != ValvivelNumberOption.NoNumber)
            {
                // Only a loop minimum is set, so its range is used as it is.
                minSettingMinMs = minLoopsMinMs;
                minSettingMaxMs = minLoopsMaxMs;
            }
            else if (_task.MinDurationTimeOption != ValvivelTimeOption.NoTime && _task.MinLoopsNumberOption == ValvivelNumberOption.NoNumber)
            {
                // Only a time minimum is set, so its range is used as it is.
                minSettingMinMs = minDurationMinMs;
                minSettingMaxMs = minDurationMaxMs;
            }
            else if (_task.MinDurationTimeOption != ValvivelTimeOption.NoTime && _task.MinLoopsNumberOption != ValvivelNumberOption.NoNumber)
            {
                // When both are set, each bound takes the larger value. For example, a fixed 5000
                // time and a 2600..3900 loop range give 5000..5000.
                minSettingMinMs = (minLoopsMinMs >= minDurationMinMs ? minLoopsMinMs : minDurationMinMs);
                minSettingMaxMs = (minLoopsMaxMs >= minDurationMaxMs ? minLoopsMaxMs : minDurationMaxMs);
            }

            // A zero in either bound, whether from no setting or from failed checks, is shown as
            // no minimum.
            if (minSettingMinMs == 0 || minSettingMaxMs == 0)
                lblMinimumDuration.Text = ValvivelMultiLanguage.Translate("No minimum action duration defined.");
            else if (minSettingMinMs == minSettingMaxMs)
                lblMinimumDuration.Text = ValvivelMultiLanguage.Translate("Minimum action duration: {0:n0}ms", minSettingMinMs);
            else
                lblMinimumDuration.Text = ValvivelMultiLanguage.Translate("Minimum action duration: {0:n0} - {1:n0}ms", minSettingMinMs, minSettingMaxMs);

            if (_task.MaxDurationTimeOption == ValvivelTimeOption.NoTime && _task.MaxLoopsNumberOption != ValvivelNumberOption.NoNumber)
            {
                // Only a loop maximum is set, so its range is used as it is.
                maxSettingMinMs = maxLoopsMinMs;
                maxSettingMaxMs = maxLoopsMaxMs;
            }
            else if (_task.MaxDurationTimeOption != ValvivelTimeOption.NoTime && _task.MaxLoopsNumberOption == ValvivelNumberOption.NoNumber)
            {
                // Only a time maximum is set, so its range is used as it is.
                maxSettingMinMs = maxDurationMinMs;
                maxSettingMaxMs = maxDurationMaxMs;
            }
            else if (_task.MaxDurationTimeOption != ValvivelTimeOption.NoTime && _task.MaxLoopsNumberOption != ValvivelNumberOption.NoNumber)
            {
                // When both are set, each bound takes the smaller value. For example, a fixed 3000
                // time and a 2600..3900 loop range give 2600..3000.
                maxSettingMinMs = (maxLoopsMinMs <= maxDurationMinMs ? maxLoopsMinMs : maxDurationMinMs);
                maxSettingMaxMs = (maxLoopsMaxMs <= maxDurationMaxMs ? maxLoopsMaxMs : maxDurationMaxMs);
            }

            // The raise applies only when some maximum is set, so an undefined maximum stays 0 and
            // keeps its "not defined" text.
            if (_task.MaxDurationTimeOption != ValvivelTimeOption.NoTime ||
                    _task.MaxLoopsNumberOption != ValvivelNumberOption.NoNumber)
            {
                // Raises both maximum bounds to at least the upper minimum bound. For example, a
                // minimum of 5000..5000 and a maximum of 2600..3000 become a maximum of
                // 5000..5000.
                if (maxSettingMinMs < minSettingMaxMs)
                    maxSettingMinMs = minSettingMaxMs;

                if (maxSettingMaxMs < minSettingMaxMs)
                    maxSettingMaxMs = minSettingMaxMs;
            }

            // As with the minimum, a zero in either bound is shown as no maximum, and equal bounds
            // are shown as a single value.
            if (maxSettingMinMs == 0 || maxSettingMaxMs == 0)
                lblMaximumDuration.Text = ValvivelMultiLanguage.Translate("No maximum action duration defined.");
            else if (maxSettingMinMs == maxSettingMaxMs)
                lblMaximumDuration.Text = ValvivelMultiLanguage.Translate("Maximum action duration: {0:n0}ms", maxSettingMinMs);
            else
                lblMaximumDuration.Text = ValvivelMultiLanguage.Translate("Maximum action duration: {0:n0} - {1:n0}ms", maxSettingMinMs, maxSettingMaxMs);
        }
        
        /// <summary>
        /// Designer container for components, disposed together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// class release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: four captions, four sub-editors stacked top to bottom, and a bottom
        /// panel holding two status strips. The designer's label texts for the status labels are
        /// placeholders that UpdateStatusBars replaces. The loop limit of 99999 set here is later
        /// lowered to 255 by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvivelTaskDurationEditor));
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.barMinimumDuration = new System.Windows.Forms.StatusStrip();
            this.lblMinimumDuration = new System.Windows.Forms.ToolStripStatusLabel();
            this.barMaximumDuration = new System.Windows.Forms.StatusStrip();
            this.lblMaximumDuration = new System.Windows.Forms.ToolStripStatusLabel();
            this.numMaxLoops = new Editors.ValvivelMultiNumberEditor();
            this.numMinLoops = new Editors.ValvivelMultiNumberEditor();
            this.timMaxDuration = new Editors.ValvivelMultiTimeEditor();
            this.timMinDuration = new Editors.ValvivelMultiTimeEditor();
            this.pnlStatus.SuspendLayout();
            this.barMinimumDuration.SuspendLayout();
            this.barMaximumDuration.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(183, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Minimum action duration (time):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(186, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Maximum action duration (time):";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Minimum action duration (phase loops):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 195);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Maximum action duration (phase loops):";
            // 
            // pnlStatus
            // 
            this.pnlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStatus.Controls.Add(this.barMinimumDuration);
            this.pnlStatus.Controls.Add(this.barMaximumDuration);
            this.pnlStatus.Location = new System.Drawing.Point(0, 258);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(432, 45);
            this.pnlStatus.TabIndex = 37;
            // 
            // barMinimumDuration
            // 
            this.barMinimumDuration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMinimumDuration});
            this.barMinimumDuration.Location = new System.Drawing.Point(0, -1);
            this.barMinimumDuration.Name = "barMinimumDuration";
            this.barMinimumDuration.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.barMinimumDuration.Size = new System.Drawing.Size(430, 22);
            this.barMinimumDuration.SizingGrip = false;
            this.barMinimumDuration.TabIndex = 37;
            // 
            // lblMinimumDuration
            // 
            this.lblMinimumDuration.Image = ((System.Drawing.Image)(resources.GetObject("lblMinimumDuration.Image")));
            this.lblMinimumDuration.Name = "lblMinimumDuration";
            this.lblMinimumDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMinimumDuration.Size = new System.Drawing.Size(135, 17);
            this.lblMinimumDuration.Tag = "IGNORE_LANGUAGE";
            this.lblMinimumDuration.Text = "lblMinimumDuration";
            this.lblMinimumDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // barMaximumDuration
            // 
            this.barMaximumDuration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMaximumDuration});
            this.barMaximumDuration.Location = new System.Drawing.Point(0, 21);
            this.barMaximumDuration.Name = "barMaximumDuration";
            this.barMaximumDuration.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.barMaximumDuration.Size = new System.Drawing.Size(430, 22);
            this.barMaximumDuration.SizingGrip = false;
            this.barMaximumDuration.TabIndex = 36;
            // 
            // lblMaximumDuration
            // 
            this.lblMaximumDuration.Image = ((System.Drawing.Image)(resources.GetObject("lblMaximumDuration.Image")));
            this.lblMaximumDuration.Name = "lblMaximumDuration";
            this.lblMaximumDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMaximumDuration.Size = new System.Drawing.Size(136, 17);
            this.lblMaximumDuration.Tag = "IGNORE_LANGUAGE";
            this.lblMaximumDuration.Text = "lblMaximumDuration";
            this.lblMaximumDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numMaxLoops
            // 
            this.numMaxLoops.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numMaxLoops.FixedValue = 0;
            this.numMaxLoops.Location = new System.Drawing.Point(3, 211);
            this.numMaxLoops.MaximumValue = 99999;
            this.numMaxLoops.MinimumValue = 0;
            this.numMaxLoops.Name = "numMaxLoops";
            this.numMaxLoops.NumberOption = ValvivelNumberOption.NoNumber;
            this.numMaxLoops.RandomValue1 = 0;
            this.numMaxLoops.RandomValue2 = 0;
            this.numMaxLoops.Size = new System.Drawing.Size(426, 42);
            this.numMaxLoops.TabIndex = 4;
            // 
            // numMinLoops
            // 
            this.numMinLoops.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numMinLoops.FixedValue = 0;
            this.numMinLoops.Location = new System.Drawing.Point(3, 147);
            this.numMinLoops.MaximumValue = 99999;
            this.numMinLoops.MinimumValue = 0;
            this.numMinLoops.Name = "numMinLoops";
            this.numMinLoops.NumberOption = ValvivelNumberOption.NoNumber;
            this.numMinLoops.RandomValue1 = 0;
            this.numMinLoops.RandomValue2 = 0;
            this.numMinLoops.Size = new System.Drawing.Size(426, 42);
            this.numMinLoops.TabIndex = 3;
            // 
            // timMaxDuration
            // 
            this.timMaxDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timMaxDuration.FixedValueMs = ((uint)(0u));
            this.timMaxDuration.Location = new System.Drawing.Point(3, 83);
            this.timMaxDuration.MaximumValueMs = ((uint)(4294967295u));
            this.timMaxDuration.MinimumValueMs = ((uint)(0u));
            this.timMaxDuration.Name = "timMaxDuration";
            this.timMaxDuration.RandomValue1Ms = ((uint)(0u));
            this.timMaxDuration.RandomValue2Ms = ((uint)(0u));
            this.timMaxDuration.Size = new System.Drawing.Size(426, 42);
            this.timMaxDuration.TabIndex = 2;
            this.timMaxDuration.TimeOption = ValvivelTimeOption.NoTime;
            // 
            // timMinDuration
            // 
            this.timMinDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timMinDuration.FixedValueMs = ((uint)(0u));
            this.timMinDuration.Location = new System.Drawing.Point(3, 19);
            this.timMinDuration.MaximumValueMs = ((uint)(4294967295u));
            this.timMinDuration.MinimumValueMs = ((uint)(0u));
            this.timMinDuration.Name = "timMinDuration";
            this.timMinDuration.RandomValue1Ms = ((uint)(0u));
            this.timMinDuration.RandomValue2Ms = ((uint)(0u));
            this.timMinDuration.Size = new System.Drawing.Size(426, 42);
            this.timMinDuration.TabIndex = 1;
            this.timMinDuration.TimeOption = ValvivelTimeOption.NoTime;
            // 
            // ValvivelTaskDurationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numMaxLoops);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numMinLoops);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.timMaxDuration);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.timMinDuration);
            this.Name = "ValvivelTaskDurationEditor";
            this.Size = new System.Drawing.Size(432, 303);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.barMinimumDuration.ResumeLayout(false);
            this.barMinimumDuration.PerformLayout();
            this.barMaximumDuration.ResumeLayout(false);
            this.barMaximumDuration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
