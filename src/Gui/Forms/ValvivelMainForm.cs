/*
 * Main window logic that keeps one current profile in ValvivelLogic and mirrors it into two
 * connector panels, the group trigger panel and the profile options editor. Panel events flow back
 * here, where the other panels are notified and the title and memory usage labels are refreshed
 * through UpdateProfileState. Unsaved changes are found by comparing CurrentProfile with
 * LastSavedProfile, which SetProfile and SaveProfile reset. Every action that replaces or closes
 * the profile asks about those changes first. Recent profiles, view choices, splitter position and
 * language are kept in ValvivelSettings. Init must run before the form is used, because nearly
 * every handler reads _logic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Logic.Build;
using VALVIVEL.PrireVan.Logic.GroupAction;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Gui.Forms
{
    /// <summary>
    /// Das Hauptfenster: zeigt die beiden Connectoren mit ihren Kanälen, die Gruppentrigger und die
    /// Profiloptionen und verbindet sie mit dem aktuellen Profil der Anwendungslogik.
    /// </summary>
    public partial class ValvivelMainForm : Form
    {
        #region Fields

        /// <summary>
        /// Maximale Anzahl der zuletzt verwendeten Profile im Menü.
        /// </summary>
        private const int _RECENT_PROFILES_COUNT = 10;

        /// <summary>
        /// Trennzeichen der zuletzt verwendeten Profile im Setting (in Dateinamen nicht erlaubt).
        /// </summary>
        private const char _RECENT_PROFILES_SEPARATOR = '|';

        /// <summary>
        /// Null until Init assigns it. Handlers such as FormClosing and the auto-save tick
        /// dereference it, so Init has to be called before the form can receive these events.
        /// </summary>
        private ValvivelLogic _logic;

        #endregion

        #region Constructors

        /// <summary>
        /// Translates the designer texts once here. Init translates again after it has built the
        /// recent profiles menu and set the connector view.
        /// </summary>
        public ValvivelMainForm()
        {
            InitializeComponent();
            ValvivelMultiLanguage.Translate(this);
        }

        /// <summary>
        /// Initialisiert das Fenster und öffnet das angegebene Profil bzw. ein neues Profil.
        /// </summary>
        /// <param name="logic">Die Anwendungslogik mit dem aktuellen Profil.</param>
        /// <param name="fileName">Das zu öffnende Profil oder leer für ein neues Profil.</param>
        public void Init(ValvivelLogic logic, string fileName)
        {
            // Templates are refreshed before any panel is initialised or a profile is shown.
            _logic = logic;
            _logic.RefreshTemplates();

            // Each connector gets seven consecutive pin IDs: 1 to 7 for the first and 8 to 14 for
            // the second. These match the 14 pins NewProfile creates.
            cnpConnector1.Init(Enumerable.Range(1, 7).ToList());
            cnpConnector2.Init(Enumerable.Range(8, 7).ToList());
            grpGroupTriggers.Init();

            // Handlers are attached before a profile is opened, so a panel event raised while
            // showing the first profile is already routed here.
            cnpConnector1.ProfileChanged += Connector_ProfileChanged;
            cnpConnector2.ProfileChanged += Connector_ProfileChanged;
            cnpConnector1.TriggerCopied += Connector_TriggerCopied;
            cnpConnector2.TriggerCopied += Connector_TriggerCopied;
            cnpConnector1.AllTriggersCopied += Connector_AllTriggersCopied;
            cnpConnector2.AllTriggersCopied += Connector_AllTriggersCopied;
            grpGroupTriggers.GroupTriggerChanged += GroupTriggers_GroupTriggerChanged;
            grpGroupTriggers.GroupTriggerDeleted += GroupTriggers_GroupTriggerDeleted;
            grpGroupTriggers.GroupTriggersSorted += GroupTriggers_GroupTriggersSorted;
            edtProfileOptions.ValuesChanged += (sender, e) => UpdateProfileState();
            ValvivelMultiLanguage.LanguageChanged += ValvivelMultiLanguage_LanguageChanged;

            // An empty name or a failed open both fall back to a new profile, so CurrentProfile is
            // never left unset after Init.
            if (fileName.IsNullOrEmpty() || !OpenProfile(fileName))
                NewProfile();

            // Maps the two stored flags to the view code used by ShowConnectors. The first flag
            // wins, then the second; if neither is set, 0 (both connectors) is used.
            ShowConnectors(ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_MAIN_FORM_SHOW_CONNECTOR1) ? 1
                : ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_MAIN_FORM_SHOW_CONNECTOR2) ? 2 : 0);
            UpdateRecentProfilesMenu();
            UpdateAutoSaveTimer();
            ValvivelMultiLanguage.Translate(this);

            if (ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_CHECK_FOR_NEW_VERSION))
            {
                // Die Antwort kommt per BeginInvoke zurück, dafür braucht das Fenster schon ein Handle
                CreateHandle();
                _logic.VersionChecker.VersionUpdated += VersionChecker_VersionUpdated;
                _logic.VersionChecker.GetCurrentVersionAsync();
            }
        }

        #endregion

        #region Profile methods

        /// <summary>
        /// True wenn das aktuelle Profil seit dem letzten Speichern geändert wurde.
        /// </summary>
        private bool ProfileChanged
        {
            // Relies on ValvivelProfile.Equals. Any field that Equals ignores will not mark the
            // profile as changed, and will not trigger the save prompt or auto-save.
            get { return !_logic.CurrentProfile.Equals(_logic.LastSavedProfile); }
        }

        /// <summary>
        /// Zeigt das Profil in allen Panels an und merkt es als zuletzt gespeicherten Stand.
        /// </summary>
        private void SetProfile(ValvivelProfile profile)
        {
            // LastSavedProfile is rebuilt at the same time, so a newly opened or new profile
            // starts as unchanged and the title shows no asterisk.
            _logic.CurrentProfile = profile;
            _logic.LastSavedProfile = new ValvivelProfile(profile);
            ShowProfile();
        }

        private void ShowProfile()
        {
            // All four panels are given the same CurrentProfile. Layout and state are updated
            // last, because panel heights and usage figures depend on the profile just shown.
            cnpConnector1.ShowProfile(_logic.CurrentProfile);
            cnpConnector2.ShowProfile(_logic.CurrentProfile);
            grpGroupTriggers.ShowProfile(_logic.CurrentProfile);
            edtProfileOptions.ShowProfile(_logic.CurrentProfile);
            LayoutConnectors();
            UpdateProfileState();
        }

        /// <summary>
        /// Neues Profil mit den Kanälen 1-14 (deaktiviert, Farben aus Preset 1).
        /// </summary>
        private void NewProfile()
        {
            var profile = new ValvivelProfile();

            // Colors repeat every seven pins through (pinID - 1) % 7. Pins 1 and 8 get index 0,
            // and pins 7 and 14 get index 6. The preset therefore needs at least seven entries.
            for (int pinID = 1; pinID <= 14; pinID++)
                profile.Pins.Add(new ValvivelPin() { PinID = pinID, Enabled = false, Color = ValvivelUtil.CHANNEL_COLORS_PRESET_1[(pinID - 1) % 7] });

            SetProfile(profile);
        }

        /// <summary>
        /// Öffnet das Profil; ein abgelehntes Profil lässt das aktuelle stehen.
        /// </summary>
        /// <returns>True wenn das Profil geöffnet wurde.</returns>
        private bool OpenProfile(string fileName)
        {
            ValvivelProfile profile;

            // A missing file is also removed from the recent list, so a stale menu entry
            // disappears after one failed attempt.
            if (!File.Exists(fileName))
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("The profile '{0}' could not be found.", fileName), ValvivelMultiLanguage.Translate("Profile not found!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                RemoveRecentProfile(fileName);
                return false;
            }

            // A null result returns false without a message here, and the current profile stays as
            // it was.
            profile = ValvivelProfile.LoadFromFile(fileName);
            if (profile == null)
                return false;

            SetProfile(profile);
            // A successful open moves the file to the top of the recent list and makes it the last
            // profile used for dialog folders.
            AddRecentProfile(fileName);
            return true;
        }

        /// <summary>
        /// Speichert das Profil unter seinem Namen oder fragt nach einem Namen.
        /// </summary>
        /// <returns>True wenn gespeichert wurde.</returns>
        private bool SaveProfile(bool saveAs)
        {
            string fileName = _logic.CurrentProfile.FileName;

            // The dialog appears for Save As, and also for a plain save when the profile has no
            // file name yet. Cancelling it returns false and leaves the profile marked as changed.
            if (saveAs || fileName.IsNullOrEmpty())
            {
                // Only the file name part is prefilled; the folder comes from the last used
                // profile instead.
                dlgSaveProfile.FileName = fileName.IsNullOrEmpty() ? string.Empty : Path.GetFileName(fileName);
                dlgSaveProfile.InitialDirectory = GetProfileDirectory();
                dlgSaveProfile.Title = ValvivelMultiLanguage.Translate("Save profile as");
                dlgSaveProfile.Filter = ValvivelMultiLanguage.Translate("PrireVan profiles (*.xml)|*.xml|All files (*.*)|*.*");
                if (dlgSaveProfile.ShowDialog(this) != DialogResult.OK)
                    return false;
                fileName = dlgSaveProfile.FileName;
            }

            // After writing, the saved state is rebuilt from the current profile so ProfileChanged
            // becomes false. The recent list and title are then updated.
            _logic.CurrentProfile.SaveToFile(fileName);
            _logic.LastSavedProfile = new ValvivelProfile(_logic.CurrentProfile);
            AddRecentProfile(fileName);
            UpdateProfileState();
            return true;
        }

        /// <summary>
        /// Fragt bei ungespeicherten Änderungen, ob gespeichert werden soll.
        /// </summary>
        /// <returns>False wenn der Benutzer abbricht.</returns>
        private bool AskForUnsavedChanges()
        {
            // Without changes the caller may go on without a prompt.
            if (!ProfileChanged)
                return true;

            switch (MessageBox.Show(
                ValvivelMultiLanguage.Translate("The profile '{0}' has been changed. Would you like to save the changes?", _logic.CurrentProfile.Label),
                ValvivelMultiLanguage.Translate("Save changes?"),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                // Yes continues only if saving succeeds. Cancelling the save dialog therefore also
                // stops the caller. Any other result, including closing the box, counts as cancel.
                case DialogResult.Yes:
                    return SaveProfile(false);
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Ordner für die Datei-Dialoge: der des zuletzt verwendeten Profils.
        /// </summary>
        private string GetProfileDirectory()
        {
            // An empty result leaves the dialog's InitialDirectory empty, so the dialog picks its
            // own start folder.
            string lastProfile = ValvivelSettings.LoadValue(ValvivelSettings.SETTING_LAST_PROFILE, string.Empty);
            return lastProfile.IsNullOrEmpty() ? string.Empty : Path.GetDirectoryName(lastProfile);
        }

        /// <summary>
        /// Aktualisiert Titel und Statusleiste nach jeder Änderung.
        /// </summary>
        private void UpdateProfileState()
        {
            // Both figures are recalculated from the whole profile on every call, which runs after
            // each panel change.
            int flash = ValvivelUtil.CalculateFlashUsage(_logic.CurrentProfile);
            int ram = ValvivelUtil.CalculateRamUsage(_logic.CurrentProfile);

            // The title is built as label, then an asterisk when unsaved, then " - " and the
            // product name.
            Text = string.Format("{0}{1} - {2}", _logic.CurrentProfile.Label, ProfileChanged ? "*" : string.Empty, Application.ProductName);

            // The percentage uses integer division and is truncated. With 300 of 1000 bytes it
            // shows 30, and with 1999 of 1000 it shows 199. Values above capacity turn the label
            // red.
            lblFlashUsage.Text = ValvivelMultiLanguage.Translate("Flash: {0:n0} of {1:n0} bytes ({2:n0}%)", flash, ValvivelUtil.FLASH_BYTES, flash * 100 / ValvivelUtil.FLASH_BYTES);
            lblFlashUsage.ForeColor = flash > ValvivelUtil.FLASH_BYTES ? Color.Red : SystemColors.ControlText;
            lblRamUsage.Text = ValvivelMultiLanguage.Translate("RAM: {0:n0} of {1:n0} bytes ({2:n0}%)", ram, ValvivelUtil.RAM_BYTES, ram * 100 / ValvivelUtil.RAM_BYTES);
            lblRamUsage.ForeColor = ram > ValvivelUtil.RAM_BYTES ? Color.Red : SystemColors.ControlText;
        }

        #endregion

        #region Recent profiles

        private List<string> LoadRecentProfiles()
        {
            // An empty or missing setting gives an empty list, because RemoveEmptyEntries drops
            // the single empty part.
            return ValvivelSettings.LoadValue(ValvivelSettings.SETTING_RECENT_PROFILES, string.Empty)
                .Split(new[] { _RECENT_PROFILES_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private void SaveRecentProfiles(List<string> recentProfiles)
        {
            // Only the first ten paths are stored, and the oldest drop off the end. Every save
            // also rebuilds the menu.
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_RECENT_PROFILES, recentProfiles.Take(_RECENT_PROFILES_COUNT).Join(_RECENT_PROFILES_SEPARATOR.ToString()));
            UpdateRecentProfilesMenu();
        }

        private void AddRecentProfile(string fileName)
        {
            var recentProfiles = LoadRecentProfiles();

            // The full path is stored, so the same file reached through different relative paths
            // appears only once. List.Remove compares strings exactly and removes only the first
            // match.
            fileName = Path.GetFullPath(fileName);
            recentProfiles.Remove(fileName);
            recentProfiles.Insert(0, fileName);
            // This setting is what GetProfileDirectory reads for the dialog start folder.
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_LAST_PROFILE, fileName);
            SaveRecentProfiles(recentProfiles);
        }

        private void RemoveRecentProfile(string fileName)
        {
            var recentProfiles = LoadRecentProfiles();

            recentProfiles.Remove(fileName);
            SaveRecentProfiles(recentProfiles);
        }

        private void UpdateRecentProfilesMenu()
        {
            var recentProfiles = LoadRecentProfiles();

            mnuProfileRecent.DropDownItems.Clear();
            // The caption gets an ampersand mnemonic from its position, so the first entry is "&1
            // path". The Tag keeps the path, which mnuProfileRecentItem_Click opens.
            for (int i = 0; i < recentProfiles.Count; i++)
                mnuProfileRecent.DropDownItems.Add(string.Format("&{0} {1}", i + 1, recentProfiles[i]), null, mnuProfileRecentItem_Click).Tag = recentProfiles[i];
            // The submenu is disabled when the list is empty.
            mnuProfileRecent.Enabled = recentProfiles.Count > 0;
        }

        #endregion

        #region View methods

        /// <summary>
        /// Zeigt Connector 1 (1), Connector 2 (2) oder beide (0) an und speichert die Auswahl.
        /// </summary>
        private void ShowConnectors(int connector)
        {
            // Exactly one of the three flags is saved as true. Init reads only the first two, so
            // 0, or any other value, means both connectors.
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_MAIN_FORM_SHOW_CONNECTOR1, connector == 1);
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_MAIN_FORM_SHOW_CONNECTOR2, connector == 2);
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_MAIN_FORM_SHOW_BOTH_CONNECTORS, connector == 0);
            mnuViewConnector1.Checked = connector == 1;
            mnuViewConnector2.Checked = connector == 2;
            mnuViewBothConnectors.Checked = connector == 0;

            // Each label is shown or hidden together with its panel, because LayoutConnectors
            // checks only the label to decide whether the pair takes space.
            lblConnector1.Visible = connector != 2;
            cnpConnector1.Visible = connector != 2;
            lblConnector2.Visible = connector != 1;
            cnpConnector2.Visible = connector != 1;
            LayoutConnectors();
        }

        /// <summary>
        /// Stapelt die sichtbaren Connectoren im scrollbaren Bereich untereinander.
        /// </summary>
        private void LayoutConnectors()
        {
            // AutoScrollPosition.Y is zero or negative when scrolled. Starting from it places the
            // controls at their scrolled positions, so a relayout does not jump the view back to
            // the top.
            int top = pnlConnectors.AutoScrollPosition.Y;
            // The scroll bar width is always subtracted, so the content fits whether or not a
            // vertical scroll bar is showing.
            int width = pnlConnectors.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;

            foreach (var connector in new[] { new Control[] { lblConnector1, cnpConnector1 }, new Control[] { lblConnector2, cnpConnector2 } })
            {
                if (!connector[0].Visible)
                    continue;
                foreach (var control in connector)
                {
                    // Each control keeps its own height, and the next one starts directly below
                    // it. Label 1, panel 1, label 2 and panel 2 are stacked in that order when
                    // visible.
                    control.SetBounds(0, top, width, control.Height);
                    top += control.Height;
                }
            }
        }

        private void ApplyChannelColors(List<Color> colors)
        {
            // The same color list goes to both panels, so both connectors take the chosen preset.
            cnpConnector1.ApplyChannelColors(colors);
            cnpConnector2.ApplyChannelColors(colors);
        }

        private void UpdateAutoSaveTimer()
        {
            // The timer is disabled while the interval is set, so the new interval takes effect
            // when it is enabled again.
            tmrAutoSave.Enabled = false;
            // The stored value is in milliseconds and clamped to at least 1000. A stored 0 gives a
            // one second interval.
            tmrAutoSave.Interval = (int)Math.Max(1000u, ValvivelSettings.LoadValue<uint>(ValvivelSettings.SETTING_OPTIONS_AUTO_SAVE_INTERVAL_MS));
            tmrAutoSave.Enabled = ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_AUTO_SAVE_ENABLED);
        }

        private void UpdateLanguageMenu()
        {
            // Each menu item is checked only for its exact culture ID. Any other language leaves
            // both unchecked.
            mnuExtrasLanguageEnglish.Checked = ValvivelMultiLanguage.CurrentLanguage.ID == "en-US";
            mnuExtrasLanguageGerman.Checked = ValvivelMultiLanguage.CurrentLanguage.ID == "de-DE";
        }

        private void SwitchLanguage(string language)
        {
            ValvivelMultiLanguage.SwitchLanguage(language);
            // The chosen culture ID is stored under SETTING_LAST_LANGUAGE.
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_LAST_LANGUAGE, language);
        }

        #endregion

        #region Panel events

        private void Connector_ProfileChanged(object sender, EventArgs e)
        {
            // A connector change can alter panel heights and group trigger use, so layout, the
            // group trigger panel and the status all follow.
            LayoutConnectors();
            grpGroupTriggers.ShowProfile(_logic.CurrentProfile);
            UpdateProfileState();
        }

        private void Connector_TriggerCopied(object sender, EventArgs e)
        {
            // The sender here is the copied trigger, not the panel. Both connectors are told, so
            // either one can use it. A sender of another type arrives as null.
            cnpConnector1.NotifyTriggerCopied(sender as ValvivelTrigger);
            cnpConnector2.NotifyTriggerCopied(sender as ValvivelTrigger);
        }

        private void Connector_AllTriggersCopied(object sender, EventArgs e)
        {
            // The sender is the pin whose triggers were copied. It is passed to both connectors in
            // the same way.
            cnpConnector1.NotifyAllTriggersCopied(sender as ValvivelPin);
            cnpConnector2.NotifyAllTriggersCopied(sender as ValvivelPin);
        }

        private void GroupTriggers_GroupTriggerChanged(object sender, EventArgs e)
        {
            // Both connectors are told about group trigger edits, deletions and reordering. They
            // may show group triggers on their pins.
            cnpConnector1.NotifyGroupTriggerChanged(sender as ValvivelGroupTrigger);
            cnpConnector2.NotifyGroupTriggerChanged(sender as ValvivelGroupTrigger);
            UpdateProfileState();
        }

        private void GroupTriggers_GroupTriggerDeleted(object sender, EventArgs e)
        {
            cnpConnector1.NotifyGroupTriggerDeleted(sender as ValvivelGroupTrigger);
            cnpConnector2.NotifyGroupTriggerDeleted(sender as ValvivelGroupTrigger);
            UpdateProfileState();
        }

        private void GroupTriggers_GroupTriggersSorted(object sender, EventArgs e)
        {
            cnpConnector1.NotifyGroupTriggersSorted();
            cnpConnector2.NotifyGroupTriggersSorted();
            UpdateProfileState();
        }

        /// <summary>
        /// Läuft im Thread der Versionsprüfung, daher wird auf den UI-Thread gewechselt.
        /// </summary>
        private void VersionChecker_VersionUpdated(object sender, EventArgs e)
        {
            // The handler removes itself first, so only the first notification after start is
            // handled. The menu check uses the synchronous calls instead.
            _logic.VersionChecker.VersionUpdated -= VersionChecker_VersionUpdated;
            // BeginInvoke needs a live handle. A form that was closed or never got a handle
            // ignores the result.
            if (IsDisposed || !IsHandleCreated)
                return;
            // The check runs on the UI thread. It prompts only when a version was found and it is
            // higher than the running ProductVersion.
            BeginInvoke((MethodInvoker)(() =>
            {
                // beim Start nur auf eine neuere Version hinweisen
                if (_logic.VersionChecker.Version != null && _logic.VersionChecker.Version > new Version(Application.ProductVersion))
                    _logic.VersionChecker.AskForUpdate();
            }));
        }

        private void ValvivelMultiLanguage_LanguageChanged(object sender, ValvivelLanguageChangedEventArgs e)
        {
            // Texte der Panels (Kanäle, Zusammenfassungen) werden neu erzeugt
            cnpConnector1.ShowProfile(_logic.CurrentProfile);
            // Only the connector panels are shown again. Title, status texts and the language menu
            // are refreshed after them.
            cnpConnector2.ShowProfile(_logic.CurrentProfile);
            UpdateLanguageMenu();
            UpdateProfileState();
        }

        #endregion

        #region Form events

        private void ValvivelMainForm_Load(object sender, EventArgs e)
        {
            // The size passed in is used when no saved window state exists, if LoadForm treats it
            // as a default.
            ValvivelSettings.LoadForm(this, new Size(1150, 850));
            // The splitter position is restored here, and FormClosing saves it again.
            splRight.SplitterDistance = ValvivelSettings.LoadValue<int>(ValvivelSettings.SETTING_MAIN_FORM_SPLITTER_POSITION);
            UpdateLanguageMenu();
            LayoutConnectors();
        }

        private void ValvivelMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or a failed save keeps the window open. In that case settings are not saved
            // and the language handler stays attached.
            if (!AskForUnsavedChanges())
            {
                e.Cancel = true;
                return;
            }

            ValvivelSettings.SaveForm(this);
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_MAIN_FORM_SPLITTER_POSITION, splRight.SplitterDistance);
            // The language event is static. Detaching keeps it from calling into this form after
            // it has closed.
            ValvivelMultiLanguage.LanguageChanged -= ValvivelMultiLanguage_LanguageChanged;
        }

        private void pnlConnectors_SizeChanged(object sender, EventArgs e)
        {
            LayoutConnectors();
        }

        /// <summary>
        /// Profiles without a file name are skipped, because SaveProfile would open a Save As
        /// dialog from the timer.
        /// </summary>
        private void tmrAutoSave_Tick(object sender, EventArgs e)
        {
            // nur Profile mit Dateinamen werden automatisch gespeichert
            if (!_logic.CurrentProfile.FileName.IsNullOrEmpty() && ProfileChanged)
                SaveProfile(false);
        }

        #endregion

        #region Menu events

        private void mnuProfileNew_Click(object sender, EventArgs e)
        {
            if (AskForUnsavedChanges())
                NewProfile();
        }

        private void mnuProfileOpen_Click(object sender, EventArgs e)
        {
            // The unsaved changes prompt comes before the file dialog. Cancelling either one
            // leaves the current profile open.
            if (!AskForUnsavedChanges())
                return;

            dlgOpenProfile.InitialDirectory = GetProfileDirectory();
            dlgOpenProfile.Title = ValvivelMultiLanguage.Translate("Open profile");
            dlgOpenProfile.Filter = ValvivelMultiLanguage.Translate("PrireVan profiles (*.xml)|*.xml|All files (*.*)|*.*");
            if (dlgOpenProfile.ShowDialog(this) == DialogResult.OK)
                OpenProfile(dlgOpenProfile.FileName);
        }

        private void mnuProfileRecentItem_Click(object sender, EventArgs e)
        {
            // The Tag holds the full path stored by UpdateRecentProfilesMenu. If the file is gone,
            // OpenProfile removes it from the list.
            if (AskForUnsavedChanges())
                OpenProfile(((ToolStripItem)sender).Tag.ToString());
        }

        private void mnuProfileSave_Click(object sender, EventArgs e)
        {
            SaveProfile(false);
        }

        private void mnuProfileSaveAs_Click(object sender, EventArgs e)
        {
            SaveProfile(true);
        }

        private void mnuProfileUpload_Click(object sender, EventArgs e)
        {
            using (var form = new ValvivelUploadForm())
            {
                form.Init(_logic.CurrentProfile);
                form.ShowDialog(this);
            }
        }

        private void mnuProfileExportTriggerOrder_Click(object sender, EventArgs e)
        {
            dlgSaveTriggerOrder.InitialDirectory = GetProfileDirectory();
            // The suggested file name is the profile label with a .txt extension.
            dlgSaveTriggerOrder.FileName = Path.ChangeExtension(_logic.CurrentProfile.Label, ".txt");
            dlgSaveTriggerOrder.Title = ValvivelMultiLanguage.Translate("Export trigger order");
            dlgSaveTriggerOrder.Filter = ValvivelMultiLanguage.Translate("Text files (*.txt)|*.txt|All files (*.*)|*.*");
            if (dlgSaveTriggerOrder.ShowDialog(this) == DialogResult.OK)
                new ValvivelBuilder(_logic.CurrentProfile).SaveTriggerOrder(dlgSaveTriggerOrder.FileName);
        }

        private void mnuProfileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuViewConnector1_Click(object sender, EventArgs e)
        {
            ShowConnectors(1);
        }

        private void mnuViewConnector2_Click(object sender, EventArgs e)
        {
            ShowConnectors(2);
        }

        private void mnuViewBothConnectors_Click(object sender, EventArgs e)
        {
            ShowConnectors(0);
        }

        private void mnuViewExpandAll_Click(object sender, EventArgs e)
        {
            cnpConnector1.ExpandAllPins();
            cnpConnector2.ExpandAllPins();
        }

        private void mnuViewCollapseAll_Click(object sender, EventArgs e)
        {
            cnpConnector1.CollapseAllPins();
            cnpConnector2.CollapseAllPins();
        }

        private void mnuViewColorsPreset1_Click(object sender, EventArgs e)
        {
            ApplyChannelColors(ValvivelUtil.CHANNEL_COLORS_PRESET_1);
        }

        private void mnuViewColorsPreset2_Click(object sender, EventArgs e)
        {
            ApplyChannelColors(ValvivelUtil.CHANNEL_COLORS_PRESET_2);
        }

        private void mnuViewColorsPreset3_Click(object sender, EventArgs e)
        {
            ApplyChannelColors(ValvivelUtil.CHANNEL_COLORS_PRESET_3);
        }

        private void mnuExtrasOptions_Click(object sender, EventArgs e)
        {
            using (var form = new ValvivelOptionsForm())
                form.ShowDialog(this);
            // The timer is reloaded after every close of the options dialog, whether or not OK was
            // pressed.
            UpdateAutoSaveTimer();
        }

        private void mnuExtrasLanguageEnglish_Click(object sender, EventArgs e)
        {
            SwitchLanguage("en-US");
        }

        private void mnuExtrasLanguageGerman_Click(object sender, EventArgs e)
        {
            SwitchLanguage("de-DE");
        }

        private void mnuHelpCheckForUpdates_Click(object sender, EventArgs e)
        {
            // The fetch is synchronous and AskForUpdate is called whatever version was found.
            // Unlike the start check, no version comparison is made here.
            _logic.VersionChecker.GetCurrentVersion();
            _logic.VersionChecker.AskForUpdate();
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            using (var form = new ValvivelAboutForm())
                form.ShowDialog(this);
        }

        #endregion
    }
}
