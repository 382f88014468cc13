/*
 * Edits user options held in two stores: ValvivelSettings values for the check boxes and auto-save
 * interval, and Settings.Default for the action template folder. LoadOptions copies the stored
 * values into the controls and enables or disables dependent controls, and the CheckedChanged
 * handlers keep that enabling in step while the user edits. OK first checks a custom folder, then
 * writes every value back, saves Settings.Default and refreshes the templates. Reset restores both
 * stores and reloads the controls.
 */
using System;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Properties;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Gui.Forms
{
    /// <summary>
    /// Dialog for the user options (ValvivelSettings) and the action template folder.
    /// </summary>
    public partial class ValvivelOptionsForm : Form
    {
        public ValvivelOptionsForm()
        {
            InitializeComponent();
            // Translation runs before LoadOptions, so the loaded values are not overwritten by
            // translated designer text.
            ValvivelMultiLanguage.Translate(this);
            LoadOptions();
        }

        private void LoadOptions()
        {
            chkCheckForNewVersion.Checked = ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_CHECK_FOR_NEW_VERSION);
            chkShowToolTips.Checked = ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_SHOW_TOOL_TIPS);
            chkDeleteActionsAsk.Checked = ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_DELETE_ACTIONS_ASK);
            chkDeletePhasesAsk.Checked = ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_DELETE_PHASES_ASK);
            chkAutoSaveEnabled.Checked = ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_AUTO_SAVE_ENABLED);
            // Das Intervall wird in Millisekunden gespeichert und in Minuten angezeigt
            numAutoSaveInterval.Value = ValvivelSettings.LoadValue<uint>(ValvivelSettings.SETTING_OPTIONS_AUTO_SAVE_INTERVAL_MS) / 60000;
            numAutoSaveInterval.Enabled = chkAutoSaveEnabled.Checked;

            // The default choice is marked by storing the ValvivelUtil.SETTINGS_DEFAULT_VALUE
            // marker instead of a path, so any other stored value counts as a custom folder.
            rdoTemplatesDefault.Checked = Settings.Default.ActionTemplateDirectory == ValvivelUtil.SETTINGS_DEFAULT_VALUE;
            rdoTemplatesCustom.Checked = !rdoTemplatesDefault.Checked;
            // The text box stays empty while the default folder is chosen, so the marker is never
            // shown as a path.
            txtTemplateDirectory.Text = rdoTemplatesCustom.Checked ? Settings.Default.ActionTemplateDirectory : String.Empty;
            txtTemplateDirectory.Enabled = btnBrowseTemplateDirectory.Enabled = rdoTemplatesCustom.Checked;
        }

        private void chkAutoSaveEnabled_CheckedChanged(object sender, EventArgs e)
        {
            numAutoSaveInterval.Enabled = chkAutoSaveEnabled.Checked;
        }

        private void rdoTemplatesCustom_CheckedChanged(object sender, EventArgs e)
        {
            txtTemplateDirectory.Enabled = btnBrowseTemplateDirectory.Enabled = rdoTemplatesCustom.Checked;
        }

        private void btnBrowseTemplateDirectory_Click(object sender, EventArgs e)
        {
            // The browse dialog opens at the folder already typed; if the user cancels, the text
            // is left as it was.
            dlgTemplateDirectory.SelectedPath = txtTemplateDirectory.Text;
            if (dlgTemplateDirectory.ShowDialog(this) == DialogResult.OK)
                txtTemplateDirectory.Text = dlgTemplateDirectory.SelectedPath;
        }

        private void btnResetToDefaults_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ValvivelMultiLanguage.Translate("All settings will be reset to their defaults. Do you want to continue?"), ValvivelMultiLanguage.Translate("Reset settings"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Both stores are reset, since the options come from two places.
            ValvivelSettings.ResetToDefaults();
            Settings.Default.Reset();
            ValvivelLogic.DefaultInstance.RefreshTemplates();
            // The controls are reloaded so they show the restored defaults; the dialog stays open.
            LoadOptions();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With the default choice the marker is stored and the text box is ignored; a custom
            // path is trimmed first.
            string templateDirectory = rdoTemplatesDefault.Checked ? ValvivelUtil.SETTINGS_DEFAULT_VALUE : txtTemplateDirectory.Text.Trim();

            // Ein Vorlagen-Ordner, in den nicht geschrieben werden kann, wird abgelehnt
            if (rdoTemplatesCustom.Checked && (templateDirectory.IsNullOrEmpty() || !ValvivelUtil.CheckDirectoryAccess(templateDirectory, false, true)))
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("The folder '{0}' does not exist or cannot be written. Please choose another folder for the action templates!", templateDirectory), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting DialogResult keeps the dialog open, and nothing is
                // saved.
                return;
            }

            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_OPTIONS_CHECK_FOR_NEW_VERSION, chkCheckForNewVersion.Checked);
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_OPTIONS_SHOW_TOOL_TIPS, chkShowToolTips.Checked);
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_OPTIONS_DELETE_ACTIONS_ASK, chkDeleteActionsAsk.Checked);
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_OPTIONS_DELETE_PHASES_ASK, chkDeletePhasesAsk.Checked);
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_OPTIONS_AUTO_SAVE_ENABLED, chkAutoSaveEnabled.Checked);
            // Minutes are turned back into milliseconds, so 5 becomes 300000. Because loading
            // divides with integer division, a stored 90000 shows as 1 and is saved back as 60000.
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_OPTIONS_AUTO_SAVE_INTERVAL_MS, (uint)numAutoSaveInterval.Value * 60000);

            Settings.Default.ActionTemplateDirectory = templateDirectory;
            Settings.Default.Save();
            // Templates are refreshed only after the new folder has been stored and saved.
            ValvivelLogic.DefaultInstance.RefreshTemplates();

            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
