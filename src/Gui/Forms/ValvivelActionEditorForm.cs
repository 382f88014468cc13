using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Util.ToolTips;

namespace VALVIVEL.PrireVan.Gui.Forms
{
    /// <summary>
    /// Dialog for one action of a channel: its trigger and its task. It edits a copy, so Cancel
    /// leaves the channel's action untouched. Action templates can be applied and saved here.
    /// </summary>
    public partial class ValvivelActionEditorForm : Form
    {
        #region Fields

        private ValvivelTrigger _trigger = null;

        #endregion

        #region Constructor

        public ValvivelActionEditorForm()
        {
            InitializeComponent();
            ValvivelMultiLanguage.Translate(this);

            ValvivelToolTipManager.RegisterToolTip(btnApplyTemplate, ValvivelMultiLanguage.Translate("Apply template"), ValvivelMultiLanguage.Translate("Replaces the trigger and the phases of this action with the ones of the selected template."), null, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(btnSaveTemplate, ValvivelMultiLanguage.Translate("Save as template"), ValvivelMultiLanguage.Translate("Saves this action under its label in the template folder, so it can be applied to other actions.[NewLine]The template folder can be changed in the options window (menu 'Extras' -> 'Options')."), null, ValvivelToolTipIcon.Info);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            ValvivelToolTipManager.UnregisterToolTip(btnApplyTemplate);
            ValvivelToolTipManager.UnregisterToolTip(btnSaveTemplate);
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        public void Init(ValvivelProfile profile, ValvivelPin pin)
        {
            edtTrigger.Init(profile, pin, false);
            edtTask.Init();
            ShowTemplates();
        }

        /// <summary>
        /// Returns the edited copy of the action on OK, or null on Cancel.
        /// </summary>
        public ValvivelTrigger ShowTrigger(ValvivelPin pin, ValvivelTrigger trigger)
        {
            _trigger = new ValvivelTrigger(trigger);
            Text = string.Format("{0} - {1}", Text, pin);
            // Choosing a group trigger in the trigger editor copies that group trigger's values
            // and ID into the action, while its task stays the channel's own.
            edtTrigger.ShowTrigger(_trigger);
            edtTask.ShowTask(_trigger.Task);

            if (ShowDialog() == DialogResult.OK) return _trigger;
            return null;
        }

        private void ShowTemplates()
        {
            var templates = ValvivelLogic.DefaultInstance.Templates.Select(i => new KeyValuePair<string, ValvivelTrigger>(string.Format("{0} ({1})", i.Task.Label, i), i)).ToList();
            cboTemplates.DataSource = templates;
            cboTemplates.DisplayMember = "Key";
            cboTemplates.ValueMember = "Value";
            cboTemplates.Enabled = templates.Count > 0;
            btnApplyTemplate.Enabled = templates.Count > 0;
        }

        /// <summary>
        /// Takes the template's trigger values and a copy of its task. The action keeps its own
        /// ID and position; an action that used a group trigger gets a new ID, like choosing a
        /// single trigger type in the trigger editor.
        /// </summary>
        private void ApplyTemplate(ValvivelTrigger template)
        {
            string id = _trigger.IsGroupTrigger ? Guid.NewGuid().ToString("B") : _trigger.ID;
            int position = _trigger.Position;

            _trigger.CopyAllValuesFrom(template);
            _trigger.ID = id;
            _trigger.Position = position;
            _trigger.IsGroupTrigger = false;

            edtTrigger.ShowTrigger(_trigger);
            edtTask.ShowTask(_trigger.Task);
        }

        private void SaveTemplate()
        {
            ValvivelTrigger template = null;
            string directory = ValvivelLogic.DefaultInstance.TemplateDirectory;
            string fileName = null;

            if (!CheckValues()) return;

            if (!ValvivelUtil.CheckDirectoryAccess(directory, true, true))
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("The template folder '{0}' can't be written. Please choose another folder in the options window (menu 'Extras' -> 'Options').", directory), ValvivelMultiLanguage.Translate("Template not saved!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            fileName = Path.Combine(directory, ValvivelUtil.CreateValidFileName(_trigger.Task.Label) + ".xml");
            if (File.Exists(fileName) && MessageBox.Show(ValvivelMultiLanguage.Translate("A template named '{0}' already exists. Would you like to replace it?", _trigger.Task.Label), ValvivelMultiLanguage.Translate("Replace template?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // A template is a plain action: group triggers belong to their profile.
            template = new ValvivelTrigger(_trigger);
            template.IsGroupTrigger = false;
            ValvivelXmlObjects.SaveObjectToFile(template, fileName);

            ValvivelLogic.DefaultInstance.RefreshTemplates();
            ShowTemplates();
        }

        private bool CheckValues()
        {
            if (_trigger.Task.Label.Trim().IsNullOrEmpty())
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("Please enter a label for this action!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return edtTrigger.CheckValues() && edtTask.CheckValues();
        }

        #endregion

        #region Event handling

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckValues()) return;
            DialogResult = DialogResult.OK;
        }

        private void btnApplyTemplate_Click(object sender, EventArgs e)
        {
            if (cboTemplates.SelectedValue == null) return;
            ApplyTemplate((ValvivelTrigger)cboTemplates.SelectedValue);
        }

        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {
            SaveTemplate();
        }

        #endregion
    }
}
