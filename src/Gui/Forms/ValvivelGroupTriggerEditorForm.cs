using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Logic.GroupAction;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Gui.Forms
{
    /// <summary>
    /// Dialog for a group trigger: its label, its type and its trigger, and for a running light
    /// the channels and the durations of the generated actions. It edits a copy; on OK a running
    /// light is applied to the profile's channels.
    /// </summary>
    public partial class ValvivelGroupTriggerEditorForm : Form
    {
        #region Fields

        private ValvivelProfile _profile = null;
        private ValvivelGroupTrigger _groupTrigger = null;
        private bool _eventsLocked = false;

        #endregion

        #region Constructor

        public ValvivelGroupTriggerEditorForm()
        {
            InitializeComponent();
            ValvivelMultiLanguage.Translate(this);
        }

        #endregion

        #region Methods

        public void Init(ValvivelProfile profile)
        {
            _profile = profile;
            edtTrigger.Init(profile, null, true);
            edtRunningLight.Init(profile);

            _eventsLocked = true;
            cboType.DataSource = new List<KeyValuePair<string, ValvivelGroupActionType>>()
            {
                new KeyValuePair<string, ValvivelGroupActionType>(ValvivelMultiLanguage.Translate("Simple group trigger"), ValvivelGroupActionType.SimpleGroupTrigger),
                new KeyValuePair<string, ValvivelGroupActionType>(ValvivelMultiLanguage.Translate("Running light"), ValvivelGroupActionType.RunningLight)
            };
            cboType.DisplayMember = "Key";
            cboType.ValueMember = "Value";
            _eventsLocked = false;
        }

        /// <summary>
        /// Returns the edited copy on OK, or null on Cancel.
        /// </summary>
        public ValvivelGroupTrigger ShowGroupTrigger(ValvivelGroupTrigger groupTrigger)
        {
            _groupTrigger = new ValvivelGroupTrigger(groupTrigger);

            _eventsLocked = true;
            txtLabel.Text = _groupTrigger.Label;
            cboType.SelectedValue = _groupTrigger.Type;
            _eventsLocked = false;

            edtTrigger.ShowTrigger(_groupTrigger.Trigger);
            edtDuration.ShowTask(_groupTrigger.Trigger.Task);
            _groupTrigger.Trigger.Task.CalculateTaskDuration();
            edtDuration.UpdateStatusBars();
            edtRunningLight.ShowGroupAction(_groupTrigger);
            UpdateControls();

            if (ShowDialog() == DialogResult.OK) return _groupTrigger;
            return null;
        }

        /// <summary>
        /// The channels of a simple group trigger keep their own tasks, so the running light part
        /// is only editable for running lights.
        /// </summary>
        private void UpdateControls()
        {
            grpRunningLight.Enabled = _groupTrigger.Type == ValvivelGroupActionType.RunningLight;
        }

        #endregion

        #region Event handling

        private void txtLabel_TextChanged(object sender, EventArgs e)
        {
            if (_eventsLocked) return;
            _groupTrigger.Label = txtLabel.Text;
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_eventsLocked) return;
            _groupTrigger.Type = (ValvivelGroupActionType)cboType.SelectedValue;
            UpdateControls();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_groupTrigger.Label.Trim().IsNullOrEmpty())
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("Please enter a label for this group trigger!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!edtTrigger.CheckValues()) return;

            if (_groupTrigger.Type == ValvivelGroupActionType.RunningLight)
            {
                if (!edtDuration.CheckValues()) return;
                if (!edtRunningLight.CheckGroupActionAndSaveValues(_groupTrigger)) return;
                // Replaces the running light's actions on every channel, as pasting it does.
                _groupTrigger.GroupAction.ApplyGroupAction(_profile, _groupTrigger);
            }

            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
