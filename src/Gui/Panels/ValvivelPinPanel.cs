/*
 * Shows one channel of a profile as a collapsible panel: a coloured header with an enable
 * checkbox, a one-line summary, and an expandable list of the channel's actions with a toolbar and
 * a right-click menu. Init must run first, then ShowPin binds the profile and pin that every later
 * handler reads and edits. Nearly every edit changes _pin.Triggers and then calls
 * UpdateTriggerList, which renumbers positions, reorders group triggers, rebuilds the list,
 * resizes the panel and raises PinChanged when asked. Copy, paste and group-trigger changes that
 * span channels go out through events and come back through the Notify methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using VALVIVEL.PrireVan.Gui.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Util.ToolTips;

namespace VALVIVEL.PrireVan.Gui.Panels
{

    public class ValvivelPinPanel : UserControl
    {

        #region Events

        /// <summary>
        /// Raised with this panel as sender each time UpdateTriggerList runs with pinChanged set,
        /// which covers every edit to the actions, the enabled state or group triggers.
        /// </summary>
        public event EventHandler PinChanged;
        /// <summary>
        /// Raised from the PinColor setter on every assignment, including the one ShowPin makes
        /// while loading.
        /// </summary>
        public event EventHandler PinColorChanged;
        /// <summary>
        /// Raised by UpdateTriggerList only when the panel's Height differs from its value before
        /// the rebuild, such as after expanding, collapsing or adding an action while expanded.
        /// </summary>
        public event EventHandler ExpandStateChanged;
        /// <summary>
        /// The sender is a new ValvivelTrigger built from the selected action, not this panel.
        /// </summary>
        public event EventHandler TriggerCopied;
        /// <summary>
        /// The sender is the target ValvivelPin that received the actions, not this panel.
        /// </summary>
        public event EventHandler AllTriggersCopied;

        #endregion

        #region Variables

        /// <summary>
        /// Set by ShowPin; the handlers read _profile.GroupTriggers and _profile.Pins from it.
        /// </summary>
        private ValvivelProfile _profile = null;
        /// <summary>
        /// Set by ShowPin and edited in place by every action handler; most members dereference it,
        /// so they need ShowPin to have run.
        /// </summary>
        private ValvivelPin _pin = null;
        /// <summary>
        /// True only while ShowPin fills the controls, so that setting the checkbox or resizing the
        /// list does not run the user handlers.
        /// </summary>
        private bool _eventsLocked = false;
        /// <summary>
        /// Whether the action area is shown; changed only through ToggleExpandState so the arrow
        /// image stays in step.
        /// </summary>
        private bool _expanded = false;
        /// <summary>
        /// Follows the list selection, set by SelectItem and lvwTriggers_SelectedIndexChanged; null
        /// when nothing is selected or the pin has no actions.
        /// </summary>
        private ValvivelTrigger _selectedTrigger = null;
        /// <summary>
        /// Set from outside through NotifyTriggerCopied and read by the paste button; it stays
        /// until the next copy.
        /// </summary>
        private ValvivelTrigger _copiedTrigger = null;

        private System.ComponentModel.IContainer components = null;

        private Label lblPin;
        private PictureBox picExpandCollapse;
        private Panel pnlTriggers;
        private Label lblSummary;
        private CheckBox chkPinEnabled;

        private ImageList imlCollapseExpand;
        private ToolStrip barTools;
        private ListView lvwTriggers;
        private ToolStripButton btnAddTrigger;
        private ToolStripButton btnRemoveTrigger;
        private ToolStripButton btnMoveTriggerUp;
        private ToolStripButton btnMoveTriggerDown;
        private ToolStripButton btnEditTrigger;
        private Label lblTriggersHeader;
        private ToolStripButton btnPaste;
        private ToolStripButton btnCopy;
        private ContextMenuStrip mnuContext;
        private ToolStripMenuItem mnuContextDeleteAll;
        private ToolStripMenuItem mnuContextCopyAll;
        private ToolStripMenuItem mnuContextHeader;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuContextExpand;
        private ToolStripMenuItem mnuContextCollapse;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnuContextActivatePin;
        private ToolStripMenuItem mnuContextDeactivatePin;
        private PictureBox picChannelColor;
        private PictureBox picLabel;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnuContextRenameChannel;
        private ToolStripMenuItem mnuContextChangeColor;

        #endregion

        #region Generic methods

        public ValvivelPinPanel()
        {
            // Tooltips are registered after InitializeComponent because they take the buttons'
            // images.
            InitializeComponent();
            RegisterToolTips();
            barTools.AlignItemsRight();
            // The static LanguageChanged subscription is removed again in Dispose.
            ValvivelMultiLanguage.LanguageChanged += ValvivelMultiLanguage_LanguageChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            // Tooltips are registered with a shared manager and the language event is static, so
            // both are removed when the panel is disposed.
            if (disposing) ValvivelMultiLanguage.LanguageChanged -= ValvivelMultiLanguage_LanguageChanged;
            UnregisterToolTips();
            base.Dispose(disposing);
        }

        public void Init(int pinID)
        {
            // Gives the panel its channel number before any pin is bound; the context menu
            // compares it against nothing, it uses _pin.PinID.
            PinID = pinID;
            // Starts collapsed, showing only the header row.
            Height = lblPin.Height;
            lvwTriggers.DoubleBuffering(true);
            lvwTriggers.Columns.Add("Trigger", 120);
            // The single column is stretched to the full list width; lvwTriggers_SizeChanged keeps
            // it so after resizes.
            lvwTriggers.Columns[0].Width = lvwTriggers.Width;
            // Clicks on the header labels and the action panel go to the same handler as the panel
            // itself, so a right click almost anywhere opens the context menu.
            lblSummary.MouseClick += ValvivelPinPanel_MouseClick;
            lblPin.MouseClick += ValvivelPinPanel_MouseClick;
            lblTriggersHeader.MouseClick += ValvivelPinPanel_MouseClick;
            pnlTriggers.MouseClick += ValvivelPinPanel_MouseClick;
        }

        public void ShowPin(ValvivelProfile profile, ValvivelPin pin)
        {
            _profile = profile;
            _pin = pin;
            // Locks the handlers while the colour, checkbox and list are filled, so no ActivatePin
            // or DeactivatePin runs during loading.
            _eventsLocked = true;
            PinColor = _pin.Color;
            // pinChanged is false, so loading a pin raises no PinChanged.
            UpdateTriggerList(false);
            // A disabled pin is shown collapsed; an enabled one keeps its current expand state.
            if (!_pin.Enabled) Collapse();
            _eventsLocked = false;
        }

        public void Collapse()
        {
            // Collapse is allowed whether or not the pin is enabled.
            if (_expanded)
            {
                ToggleExpandState();
                UpdateTriggerList(false);
            }
        }

        public void Expand()
        {
            // A disabled pin cannot be expanded this way; the arrow is also hidden for it by
            // UpdateTriggerList.
            if (!_expanded && _pin.Enabled)
            {
                ToggleExpandState();
                UpdateTriggerList(false);
            }
        }

        private void ToggleExpandState()
        {
            _expanded = !_expanded;
            // The image keys "collapse" and "expand" are those set on imlCollapseExpand in the
            // designer code.
            picExpandCollapse.Image = imlCollapseExpand.Images[_expanded ? "collapse" : "expand"];
        }

        #endregion

        #region Misc methods

        public void NotifyTriggerCopied(ValvivelTrigger trigger)
        {
            // Only stores the trigger for a later paste; the list is not touched.
            _copiedTrigger = trigger;
        }

        public void NotifyAllTriggersCopied()
        {
            // ActivatePin enables and expands this channel so the copied actions become visible.
            ActivatePin();
            UpdateTriggerList(true);
        }

        public void NotifyGroupTriggerChanged(Logic.GroupAction.ValvivelGroupTrigger groupTrigger)
        {
            // Only simple group triggers carry values that are copied into this pin's matching
            // actions; other types only cause the list to refresh.
            if (groupTrigger.Type == Logic.GroupAction.ValvivelGroupActionType.SimpleGroupTrigger)
            {
                // Matching is by ID, and only on actions flagged as group triggers.
                foreach (var trigger in _pin.Triggers.Where(i => (i.IsGroupTrigger && i.ID == groupTrigger.Trigger.ID)))
                {
                    trigger.CopyTriggerValuesFrom(groupTrigger.Trigger);
                }
            }
            UpdateTriggerList(true);
        }

        public void NotifyGroupTriggerDeleted(Logic.GroupAction.ValvivelGroupTrigger groupTrigger)
        {
            // Every action sharing the deleted group trigger's ID is removed; a pin left with no
            // actions is disabled.
            _pin.Triggers.RemoveAll(i => i.ID == groupTrigger.Trigger.ID);
            if (_pin.Triggers.Count == 0) _pin.Enabled = false;
            UpdateTriggerList(true);
        }

        public void NotifyGroupTriggersSorted()
        {
            UpdateTriggerList(true);
        }

        /// <summary>
        /// Puts this pin's group triggers into the order of _profile.GroupTriggers while leaving
        /// each other action at its index. UpdateTriggerList renumbers Position just before the
        /// call, so oldPositions are real list indices in ascending order.
        /// </summary>
        private void SortGroupTriggers()
        {
            var oldPositions = new List<int>();
            var groupTriggers = new List<ValvivelTrigger>();

            foreach (var trigger in _pin.Triggers.Where(i => i.IsGroupTrigger)) oldPositions.Add(trigger.Position);
            // No group triggers in this pin means nothing to reorder.
            if (oldPositions.Count == 0) return;

            // Walks the profile's group triggers in profile order and picks the matching action of
            // this pin for each.
            foreach (var groupTrigger in _profile.GroupTriggers.Where(i => (_pin.Triggers.Any(j => j.ID == i.Trigger.ID))))
            {
                groupTriggers.Add(_pin.Triggers.First(j => j.ID == groupTrigger.Trigger.ID));
            }

            // Removal goes from the highest index down so the lower indices in oldPositions stay
            // valid. Example: [A, G2, B, G1] with profile order G1, G2 gives oldPositions [1, 3];
            // removing index 3 then 1 leaves [A, B].
            for (int oldIndex = (groupTriggers.Count - 1); oldIndex >= 0; oldIndex--) _pin.Triggers.RemoveAt(oldPositions[oldIndex]);
            // Inserting in ascending order refills the same slots: G1 at 1 gives [A, G1, B], then
            // G2 at 3 gives [A, G1, B, G2].
            for (int newIndex = 0; newIndex < groupTriggers.Count; newIndex++) _pin.Triggers.Insert(oldPositions[newIndex], groupTriggers[newIndex]);
        }

        /// <summary>
        /// Central refresh after any change; pinChanged decides whether PinChanged is raised at the
        /// end. The list selection is kept by index and clamped in SelectItem.
        /// </summary>
        private void UpdateTriggerList(bool pinChanged)
        {
            ListViewItem triggerEntry = null;
            int oldHeight = Height;
            int selectedIndex = 0;
            if (lvwTriggers.SelectedItems.Count > 0) selectedIndex = lvwTriggers.SelectedItems[0].Index;
            chkPinEnabled.Checked = _pin.Enabled;
            // The expand arrow is shown only for an enabled pin, which is why
            // picExpandCollapse_Click needs no Enabled check.
            picExpandCollapse.Visible = chkPinEnabled.Checked;
            // Positions are renumbered before sorting because SortGroupTriggers uses them as
            // indices, and again afterwards because the sort moved items.
            for (int index = 0; index < _pin.Triggers.Count; index++) _pin.Triggers[index].Position = index;
            SortGroupTriggers();
            for (int index = 0; index < _pin.Triggers.Count; index++) _pin.Triggers[index].Position = index;
            lvwTriggers.BeginUpdate();
            lvwTriggers.Items.Clear();
            foreach (ValvivelTrigger trigger in _pin.Triggers)
            {
                // Group triggers show their group label in angle brackets, e.g. "[2] <Group> Task
                // (trigger)"; the displayed number is Position + 1.
                if (trigger.IsGroupTrigger) triggerEntry = new ListViewItem(string.Format("[{0}] <{1}> {2} ({3})", trigger.Position + 1, _profile.GroupTriggers.First(i => (i.Trigger.ID == trigger.ID)).Label, trigger.Task.Label, trigger));
                else triggerEntry = new ListViewItem(string.Format("[{0}] {1} ({2})", trigger.Position + 1, trigger.Task.Label, trigger));
                // The Tag carries the trigger so selection handlers can get it back from the list
                // item.
                triggerEntry.Tag = trigger;
                lvwTriggers.Items.Add(triggerEntry);
            }
            SelectItem(selectedIndex);
            lvwTriggers.EndUpdate();
            // An empty pin leaves SelectItem with nothing to select, so the selection is cleared
            // here.
            if (_pin.Triggers.Count == 0) _selectedTrigger = null;
            // Expanded height is a 6-pixel margin, a 22-pixel header and 17 pixels per action; 3
            // actions give 6 + 22 + 51 = 79. An expanded empty pin gets 25 for the header alone,
            // and a collapsed pin gets 0.
            pnlTriggers.Height = (_pin.Triggers.Count == 0 ? (_expanded ? 25 : 0) : (_expanded ? (6 + 22 + (_pin.Triggers.Count * 17)) : 0));
            // With the 28-pixel header label, 3 expanded actions give 79 + 28 = 107; collapsed,
            // only the header height remains.
            Height = (_expanded ? (pnlTriggers.Height + lblPin.Height) : lblPin.Height);
            pnlTriggers.Height = (_pin.Triggers.Count == 0 ? (_expanded ? 25 : 0) : (_expanded ? (6 + 22 + (_pin.Triggers.Count * 17)) : 0));
            if (Height != oldHeight) ExpandStateChanged.Raise(this);
            // The summary reflects the checkbox, which was just set from _pin.Enabled.
            if (chkPinEnabled.Checked) lblSummary.Text = GetSummary();
            else lblSummary.Text = ValvivelMultiLanguage.Translate("This channel is deactivated and won't be used.");
            // The header text comes from the pin's ToString, so renames show up here.
            lblPin.Text = _pin.ToString();
            if (_pin.Triggers.Count == 0) lblTriggersHeader.Text = ValvivelMultiLanguage.Translate("This channel doesn't contain any actions yet.");
            else if (_pin.Triggers.Count == 1) lblTriggersHeader.Text = ValvivelMultiLanguage.Translate("This channel contains one action:");
            else lblTriggersHeader.Text = ValvivelMultiLanguage.Translate("This channel contains {0} actions:", _pin.Triggers.Count);
            if (pinChanged) PinChanged.Raise(this);
        }

        private void ActivatePin()
        {
            // After setting Enabled the test below reduces to "not expanded", so activating always
            // leaves the pin expanded.
            _pin.Enabled = true;
            if (!_pin.Enabled && _expanded || (_pin.Enabled && !_expanded)) ToggleExpandState();
            UpdateTriggerList(true);
        }

        private void DeactivatePin()
        {
            // After clearing Enabled the test below reduces to "expanded", so deactivating always
            // leaves the pin collapsed.
            _pin.Enabled = false;
            if (!_pin.Enabled && _expanded || (_pin.Enabled && !_expanded)) ToggleExpandState();
            UpdateTriggerList(true);
        }

        /// <summary>
        /// Clamps index into the list, so a stale index after a removal selects the last item; an
        /// empty list returns without touching _selectedTrigger.
        /// </summary>
        private void SelectItem(int index)
        {
            if (lvwTriggers.Items.Count == 0) return;
            if (index > (lvwTriggers.Items.Count - 1)) index = (lvwTriggers.Items.Count - 1);
            if (index < 0) index = 0;
            lvwTriggers.Items[index].Selected = true;
            lvwTriggers.Items[index].EnsureVisible();
            // Sets _selectedTrigger directly as well, since the toolbar handlers read it straight
            // after this call.
            _selectedTrigger = (lvwTriggers.Items[index].Tag as ValvivelTrigger);
        }

        private void EditSelectedTrigger()
        {
            ValvivelActionEditorForm form = null;
            ValvivelTrigger newTrigger = null;
            int selectedIndex = 0;
            // Without a selection there is nothing to edit.
            if (_selectedTrigger == null) return;
            form = new ValvivelActionEditorForm();
            // The editor works on a copy; a null result means nothing is changed.
            form.Init(_profile, _pin);
            newTrigger = form.ShowTrigger(_pin, _selectedTrigger);
            form.Dispose();
            if (newTrigger != null)
            {
                // The edited trigger replaces the old one at the same index, keeping its place in
                // the list.
                selectedIndex = _pin.Triggers.IndexOf(_selectedTrigger);
                _pin.Triggers.RemoveAt(selectedIndex);
                _pin.Triggers.Insert(selectedIndex, newTrigger);
                UpdateTriggerList(true);
                SelectItem(selectedIndex);
            }
        }

        private void RemoveSelectedTrigger()
        {
            if (_selectedTrigger == null) return;
            // The confirmation appears only when the delete-ask option is on; answering No keeps
            // the action.
            if (ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_DELETE_ACTIONS_ASK))
            {
                if (MessageBox.Show(string.Format("{0}{1}{1}{2}", ValvivelMultiLanguage.Translate("Deleted actions can't be restored. Are you sure you want to delete the selected action?"), Environment.NewLine, ValvivelMultiLanguage.Translate("You can disable this question in the options window (menu 'Extras' -> 'Options').")), ValvivelMultiLanguage.Translate("Delete action?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }
            // Removed by reference; UpdateTriggerList then renumbers positions and reselects by
            // the old index, clamped to the new end.
            _pin.Triggers.Remove(_selectedTrigger);
            UpdateTriggerList(true);
        }

        private void RenameChannel()
        {
            // The current label is offered as the default text.
            string newLabel = Interaction.InputBox(ValvivelMultiLanguage.Translate("Please enter a new label for '{0}':", _pin), ValvivelMultiLanguage.Translate("Edit channel label:"), _pin.ToString());
            // An empty result, which InputBox also returns on Cancel, leaves the label unchanged.
            if (!newLabel.IsNullOrEmpty())
            {
                _pin.Label = newLabel;
                // pinChanged is false, so a rename only refreshes the header text and raises no
                // PinChanged.
                UpdateTriggerList(false);
            }
        }

        private void ChangePinColor()
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = _pin.Color;
            dialog.AllowFullOpen = true;
            dialog.FullOpen = true;
            // Only OK applies the colour; the PinColor setter then recolours the controls and
            // raises PinColorChanged.
            if (dialog.ShowDialog() == DialogResult.OK) PinColor = dialog.Color;
        }

        private string GetSummary()
        {
            // Builds e.g. "3 Actions (Fade, Blink, Strobe)"; one action uses the singular word and
            // zero gives "0 Actions" with no list.
            string summary = string.Format("{0} {1}", _pin.Triggers.Count, _pin.Triggers.Count == 1 ? ValvivelMultiLanguage.Translate("Action") : ValvivelMultiLanguage.Translate("Actions"));
            if (_pin.Triggers.Count > 0)
            {
                summary += " (";
                for (int index = 0; index < _pin.Triggers.Count; index++) summary += string.Format("{0}{1}", (index > 0 ? ", " : string.Empty), _pin.Triggers[index].Task.Label);
                summary += ")";
            }
            return summary;
        }

        #endregion

        #region (Un)Register tooltips

        private void RegisterToolTips()
        {
            // Each toolbar button, picture and the checkbox is registered with the shared tooltip
            // manager using translated text, so calling this again after a language change updates
            // the texts.
            ValvivelToolTipManager.RegisterToolTip(btnAddTrigger, ValvivelMultiLanguage.Translate("Add action"), ValvivelMultiLanguage.Translate("Displays the action editor where you can create a new action for this channel."), btnAddTrigger.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(btnRemoveTrigger, ValvivelMultiLanguage.Translate("Remove action"), ValvivelMultiLanguage.Translate("Removes the selected action from this channel. Removed actions can't be restored."), btnRemoveTrigger.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(btnCopy, ValvivelMultiLanguage.Translate("Copy action"), ValvivelMultiLanguage.Translate("Copies the selected action to clipboard. You can paste it into any channel by clicking the 'paste' button."), btnCopy.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(btnPaste, ValvivelMultiLanguage.Translate("Paste action"), ValvivelMultiLanguage.Translate("Pastes a previously copied action into the action list of this channel."), btnPaste.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(btnMoveTriggerUp, ValvivelMultiLanguage.Translate("Move up"), ValvivelMultiLanguage.Translate("Moves the selected action up one position. The higher an action is positioned in the list, the higher its priority is."), btnMoveTriggerUp.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(btnMoveTriggerDown, ValvivelMultiLanguage.Translate("Move down"), ValvivelMultiLanguage.Translate("Moves the selected action down one position. The higher an action is positioned in the list, the higher its priority is."), btnMoveTriggerDown.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(btnEditTrigger, ValvivelMultiLanguage.Translate("Edit action"), ValvivelMultiLanguage.Translate("Displays the action editor where you can modify the selected action."), btnEditTrigger.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(picExpandCollapse, ValvivelMultiLanguage.Translate("Expand/Collapse"), ValvivelMultiLanguage.Translate("Expands or collapses the action list for this channel."), picExpandCollapse.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(picChannelColor, ValvivelMultiLanguage.Translate("Edit channel color"), ValvivelMultiLanguage.Translate("Displays a color selection window where you can adjust the color of this channel to match the cable color of the connector."), picChannelColor.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(picLabel, ValvivelMultiLanguage.Translate("Rename channel"), ValvivelMultiLanguage.Translate("Allows you to rename this channel to customize the channel list according to your LED setup."), picLabel.Image, ValvivelToolTipIcon.Info);
            ValvivelToolTipManager.RegisterToolTip(chkPinEnabled, ValvivelMultiLanguage.Translate("Activate/deactivate channel"), ValvivelMultiLanguage.Translate("Activates or deactivates this channel. Deactivated channels will be ignored when uploading the profile to the VALVIVEL, but their actions will remain unchanged."), null, ValvivelToolTipIcon.CheckBox);
        }

        private void UnregisterToolTips()
        {
            // Unregisters the same controls RegisterToolTips registered, so the pair can run again
            // without duplicates.
            ValvivelToolTipManager.UnregisterToolTip(btnAddTrigger);
            ValvivelToolTipManager.UnregisterToolTip(btnRemoveTrigger);
            ValvivelToolTipManager.UnregisterToolTip(btnCopy);
            ValvivelToolTipManager.UnregisterToolTip(btnPaste);
            ValvivelToolTipManager.UnregisterToolTip(btnMoveTriggerUp);
            ValvivelToolTipManager.UnregisterToolTip(btnMoveTriggerDown);
            ValvivelToolTipManager.UnregisterToolTip(btnEditTrigger);
            ValvivelToolTipManager.UnregisterToolTip(picExpandCollapse);
            ValvivelToolTipManager.UnregisterToolTip(picChannelColor);
            ValvivelToolTipManager.UnregisterToolTip(picLabel);
            ValvivelToolTipManager.UnregisterToolTip(chkPinEnabled);
        }

        #endregion

        #region Toolbar events

        private void btnAddTrigger_Click(object sender, EventArgs e)
        {
            ValvivelActionEditorForm form = null;
            ValvivelTrigger newTrigger = null;
            form = new ValvivelActionEditorForm();
            form.Init(_profile, _pin);
            // The editor starts from an empty trigger; null means the user cancelled.
            newTrigger = form.ShowTrigger(_pin, new ValvivelTrigger());
            form.Dispose();
            if (newTrigger != null)
            {
                // Position is set to the index the trigger is appended at, which SelectItem then
                // uses.
                newTrigger.Position = _pin.Triggers.Count;
                _pin.Triggers.Add(newTrigger);
                UpdateTriggerList(true);
                SelectItem(newTrigger.Position);
            }
        }

        private void btnRemoveTrigger_Click(object sender, EventArgs e)
        {
            RemoveSelectedTrigger();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Nothing to copy without a selection.
            if (_selectedTrigger == null) return;
            // A new ValvivelTrigger is built from the selected one and sent as the event's sender, not
            // this panel.
            TriggerCopied.Raise(new ValvivelTrigger(_selectedTrigger));
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            ValvivelTrigger pastedTrigger = null;
            // Numbering for repeated copies starts at 2, since the first copy has no number.
            int copyNumber = 2;
            if (_copiedTrigger == null) return;
            // A group trigger may appear only once per channel, so pasting one already present is
            // refused.
            if (_copiedTrigger.IsGroupTrigger && _pin.Triggers.Any(i => (i.ID == _copiedTrigger.ID)))
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("This channel already contains the group trigger '{0}'. Group triggers can be added only once to each channel.", _profile.GroupTriggers.First(i => (i.Trigger.ID == _copiedTrigger.ID)).Label), ValvivelMultiLanguage.Translate("Group trigger already exists!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The paste uses a new trigger built from the stored one, so pasting twice gives two
            // separate actions.
            pastedTrigger = new ValvivelTrigger(_copiedTrigger);
            pastedTrigger.Task.Label = string.Format("{0} - {1}", _copiedTrigger.Task.Label, ValvivelMultiLanguage.Translate("Copy"));
            while (_pin.Triggers.Any(i => (i.Task.Label == pastedTrigger.Task.Label))) pastedTrigger.Task.Label = string.Format("{0} - {1} ({2})", _copiedTrigger.Task.Label, ValvivelMultiLanguage.Translate("Copy"), copyNumber++);
            // With a selection the paste goes directly below the selected action, otherwise at the
            // end.
            if (_selectedTrigger == null) _pin.Triggers.Add(pastedTrigger);
            else _pin.Triggers.Insert(_selectedTrigger.Position + 1, pastedTrigger);
            UpdateTriggerList(true);
            // pastedTrigger.Position was assigned during the renumbering in UpdateTriggerList, so
            // it is the pasted item's final index.
            SelectItem(pastedTrigger.Position);
        }

        private void btnMoveTriggerUp_Click(object sender, EventArgs e)
        {
            int selectedIndex = 0;
            if (_selectedTrigger == null) return;
            // The first action cannot move up.
            if (_selectedTrigger.Position == 0) return;
            // Position is current because every change goes through UpdateTriggerList, which
            // renumbers all actions.
            selectedIndex = _selectedTrigger.Position - 1;
            _pin.Triggers.Remove(_selectedTrigger);
            _pin.Triggers.Insert(selectedIndex, _selectedTrigger);
            UpdateTriggerList(true);
            SelectItem(selectedIndex);
        }

        private void btnMoveTriggerDown_Click(object sender, EventArgs e)
        {
            int selectedIndex = 0;
            if (_selectedTrigger == null) return;
            // The last action cannot move down.
            if (_selectedTrigger.Position == (_pin.Triggers.Count - 1)) return;
            selectedIndex = _selectedTrigger.Position + 1;
            _pin.Triggers.Remove(_selectedTrigger);
            _pin.Triggers.Insert(selectedIndex, _selectedTrigger);
            UpdateTriggerList(true);
            SelectItem(selectedIndex);
        }

        private void btnEditTrigger_Click(object sender, EventArgs e)
        {
            EditSelectedTrigger();
        }

        #endregion

        #region Context menu events

        /// <summary>
        /// Rebuilds the whole menu on every click so the texts follow the current language and the
        /// header shows the current label, count and colour. Only a right click actually shows it.
        /// </summary>
        private void ValvivelPinPanel_MouseClick(object sender, MouseEventArgs e)
        {

            mnuContextHeader.Text = string.Format("{0}: {1} {2}", _pin, _pin.Triggers.Count, _pin.Triggers.Count == 1 ? ValvivelMultiLanguage.Translate("Action") : ValvivelMultiLanguage.Translate("Actions"));
            mnuContextHeader.BackColor = _pin.Color;
            mnuContextHeader.ForeColor = _pin.Color.GetContrastColor();
            mnuContextDeleteAll.Text = ValvivelMultiLanguage.Translate("&Delete all actions");
            mnuContextCopyAll.Text = ValvivelMultiLanguage.Translate("&Copy all actions to ...");
            mnuContextExpand.Text = ValvivelMultiLanguage.Translate("&Expand channel");
            mnuContextCollapse.Text = ValvivelMultiLanguage.Translate("C&ollapse channel");
            mnuContextActivatePin.Text = ValvivelMultiLanguage.Translate("&Activate channel");
            mnuContextDeactivatePin.Text = ValvivelMultiLanguage.Translate("D&eactivate channel");
            mnuContextRenameChannel.Text = ValvivelMultiLanguage.Translate("&Rename channel ...");
            mnuContextChangeColor.Text = ValvivelMultiLanguage.Translate("Edit channel c&olor ...");

            mnuContextCopyAll.DropDownItems.Clear();
            // Channels 1 to 14 are offered as copy targets, skipping this pin's own number.
            for (int pinID = 1; pinID < 15; pinID++)
            {
                if (pinID != _pin.PinID)
                {
                    // Channels 1 to 7 are labelled as the first connector and 8 to 14 as the
                    // second.
                    mnuContextCopyAll.DropDownItems.Add(string.Format("{0} - {1}", (pinID < 8 ? ValvivelMultiLanguage.Translate("Connector 1") : ValvivelMultiLanguage.Translate("Connector 2")), _profile.Pins.First(j => (j.PinID == pinID))), null, CopyAllActions);
                    // The target channel number is kept in the Tag and parsed back in
                    // CopyAllActions.
                    mnuContextCopyAll.DropDownItems[mnuContextCopyAll.DropDownItems.Count - 1].Tag = pinID;
                    // The colour lookup by pinID - 1 assumes _profile.Pins is ordered by PinID,
                    // starting at 1.
                    mnuContextCopyAll.DropDownItems[mnuContextCopyAll.DropDownItems.Count - 1].BackColor = _profile.Pins[pinID - 1].Color;
                    mnuContextCopyAll.DropDownItems[mnuContextCopyAll.DropDownItems.Count - 1].ForeColor = mnuContextCopyAll.DropDownItems[mnuContextCopyAll.DropDownItems.Count - 1].BackColor.GetContrastColor();
                }
                // A separator after channel 7 splits the two connectors, added even when 7 is this
                // pin and so not listed.
                if (pinID == 7) mnuContextCopyAll.DropDownItems.Add(new ToolStripSeparator());
            }

            // The menu opens at the mouse pointer.
            if (e.Button == MouseButtons.Right) mnuContext.Show(Cursor.Position);
        }

        private void CopyAllActions(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = null;
            ValvivelPin pin = null;
            // An empty source pin copies nothing, so no prompt appears.
            if (_pin.Triggers.Count == 0) return;
            item = sender as ToolStripDropDownItem;
            if ((item == null) || (item.Tag == null)) return;
            // The target pin is found by the channel number stored in the clicked item's Tag.
            pin = _profile.Pins.First(i => (i.PinID == int.Parse(item.Tag.ToString())));
            if (pin == null) return;
            // If the target already has actions: Yes clears them first, No appends after them,
            // Cancel stops.
            if (pin.Triggers.Count > 0)
            {
                var result = MessageBox.Show(ValvivelMultiLanguage.Translate("The channel '{0}' already contains at least one action. Would you like these actions to be deleted before copying over the actions from channel '{1}'?", pin, _pin), ValvivelMultiLanguage.Translate("Delete existing actions?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel) return;
                if (result == DialogResult.Yes) pin.Triggers.Clear();
            }
            // Each action is copied through the ValvivelTrigger constructor rather than shared by
            // reference.
            foreach (ValvivelTrigger trigger in _pin.Triggers) pin.Triggers.Add(new ValvivelTrigger(trigger));
            // Raises PinChanged for this panel; the target panel learns of the change only through
            // AllTriggersCopied.
            UpdateTriggerList(true);
            AllTriggersCopied.Raise(pin);
        }

        private void mnuContextDeleteAll_Click(object sender, EventArgs e)
        {
            // Nothing to delete on an empty pin, so no prompt appears.
            if (_pin.Triggers.Count == 0) return;
            if (ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_DELETE_ACTIONS_ASK))
            {
                if (MessageBox.Show(string.Format("{0}{1}{1}{2}", ValvivelMultiLanguage.Translate("You are about to delete all triggers, actions and phases configured for channel '{0}'. Do you want to continue?", _pin), Environment.NewLine, ValvivelMultiLanguage.Translate("You can disable this question in the options window (menu 'Extras' -> 'Options').")), ValvivelMultiLanguage.Translate("Delete all actions?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }
            // Clearing all actions leaves the pin's enabled state as it was.
            _pin.Triggers.Clear();
            UpdateTriggerList(true);
        }

        private void mnuContextExpand_Click(object sender, EventArgs e)
        {
            Expand();
        }

        private void mnuContextCollapse_Click(object sender, EventArgs e)
        {
            Collapse();
        }

        private void mnuContextActivatePin_Click(object sender, EventArgs e)
        {
            ActivatePin();
        }

        private void mnuContextDeactivatePin_Click(object sender, EventArgs e)
        {
            DeactivatePin();
        }

        private void mnuContextRenameChannel_Click(object sender, EventArgs e)
        {
            RenameChannel();
        }

        private void mnuContextChangeColor_Click(object sender, EventArgs e)
        {
            ChangePinColor();
        }

        #endregion

        #region Other GUI events

        private void picLabel_Click(object sender, EventArgs e)
        {
            RenameChannel();
        }

        private void picChannelColor_Click(object sender, EventArgs e)
        {
            ChangePinColor();
        }

        private void chkPinEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // During ShowPin the checkbox is set from the pin itself and must not activate or
            // deactivate it.
            if (_eventsLocked) return;
            if (chkPinEnabled.Checked) ActivatePin();
            else DeactivatePin();
        }

        private void lvwTriggers_SizeChanged(object sender, EventArgs e)
        {
            // Skipped while ShowPin runs; Init already sized the column.
            if (_eventsLocked) return;
            if (lvwTriggers.Columns.Count > 0) lvwTriggers.Columns[0].Width = lvwTriggers.Width;
        }

        private void lvwTriggers_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedTrigger();
        }

        private void picExpandCollapse_Click(object sender, EventArgs e)
        {
            // No Enabled check is needed because the arrow is only visible for enabled pins.
            if (_eventsLocked) return;
            ToggleExpandState();
            // Refreshes height and contents without raising PinChanged; ExpandStateChanged fires
            // if the height changed.
            UpdateTriggerList(false);
        }

        private void lvwTriggers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwTriggers.SelectedItems.Count > 0)
            {
                _selectedTrigger = (lvwTriggers.SelectedItems[0].Tag as ValvivelTrigger);
                // Move buttons are disabled for group triggers, whose order among each other is
                // set by SortGroupTriggers from the profile.
                btnMoveTriggerUp.Enabled = !_selectedTrigger.IsGroupTrigger;
                btnMoveTriggerDown.Enabled = !_selectedTrigger.IsGroupTrigger;
            }
            else
            {
                // With no selection the move buttons are re-enabled; their handlers return early
                // since _selectedTrigger is null.
                _selectedTrigger = null;
                btnMoveTriggerUp.Enabled = true;
                btnMoveTriggerDown.Enabled = true;
            }
        }

        private void lvwTriggers_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same path as the remove button, including the optional
            // confirmation.
            if (e.KeyCode == Keys.Delete) RemoveSelectedTrigger();
        }

        #endregion

        #region Language handling

        private void ValvivelMultiLanguage_LanguageChanged(object sender, ValvivelLanguageChangedEventArgs e)
        {
            // Only the tooltips are redone here; the labels and menu texts are re-translated when
            // the list or the menu is rebuilt.
            UnregisterToolTips();
            RegisterToolTips();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set once by Init.
        /// </summary>
        public int PinID { get; private set; }

        public Color PinColor
        {
            // Reads through to the bound pin, so it needs ShowPin to have run.
            get { return _pin.Color; }
            set
            {
                // The colour is stored on the pin itself, so it persists with the profile.
                _pin.Color = value;
                // Header controls use the pin colour; each foreground is derived from its
                // background with GetContrastColor.
                lblPin.BackColor = _pin.Color;
                lblPin.ForeColor = lblPin.BackColor.GetContrastColor();
                lblSummary.BackColor = _pin.Color;
                lblSummary.ForeColor = lblSummary.BackColor.GetContrastColor();
                chkPinEnabled.BackColor = _pin.Color;
                picExpandCollapse.BackColor = _pin.Color;
                picChannelColor.BackColor = _pin.Color;
                picLabel.BackColor = _pin.Color;
                // The action area uses a lighter shade of the pin colour and the list an even
                // lighter one, keeping it apart from the header.
                pnlTriggers.BackColor = ControlPaint.Light(_pin.Color);
                barTools.BackColor = ControlPaint.Light(_pin.Color);
                lblTriggersHeader.BackColor = ControlPaint.Light(_pin.Color);
                lblTriggersHeader.ForeColor = lblTriggersHeader.BackColor.GetContrastColor();
                lvwTriggers.BackColor = ControlPaint.LightLight(_pin.Color);
                lvwTriggers.ForeColor = lvwTriggers.BackColor.GetContrastColor();
                // Raised on every assignment, even when the colour is unchanged.
                PinColorChanged.Raise(this);
            }
        }

        #endregion

        #region Designer code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvivelPinPanel));
            this.lblPin = new System.Windows.Forms.Label();
            this.picExpandCollapse = new System.Windows.Forms.PictureBox();
            this.pnlTriggers = new System.Windows.Forms.Panel();
            this.lvwTriggers = new System.Windows.Forms.ListView();
            this.lblTriggersHeader = new System.Windows.Forms.Label();
            this.barTools = new System.Windows.Forms.ToolStrip();
            this.btnEditTrigger = new System.Windows.Forms.ToolStripButton();
            this.btnMoveTriggerDown = new System.Windows.Forms.ToolStripButton();
            this.btnMoveTriggerUp = new System.Windows.Forms.ToolStripButton();
            this.btnPaste = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveTrigger = new System.Windows.Forms.ToolStripButton();
            this.btnAddTrigger = new System.Windows.Forms.ToolStripButton();
            this.lblSummary = new System.Windows.Forms.Label();
            this.chkPinEnabled = new System.Windows.Forms.CheckBox();
            this.imlCollapseExpand = new System.Windows.Forms.ImageList(this.components);
            this.mnuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuContextHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextCopyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextActivatePin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextDeactivatePin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuContextRenameChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextChangeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.picChannelColor = new System.Windows.Forms.PictureBox();
            this.picLabel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picExpandCollapse)).BeginInit();
            this.pnlTriggers.SuspendLayout();
            this.barTools.SuspendLayout();
            this.mnuContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChannelColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPin
            // 
            this.lblPin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPin.Location = new System.Drawing.Point(0, 0);
            this.lblPin.Name = "lblPin";
            this.lblPin.Padding = new System.Windows.Forms.Padding(21, 0, 0, 0);
            this.lblPin.Size = new System.Drawing.Size(737, 28);
            this.lblPin.TabIndex = 0;
            this.lblPin.Tag = "IGNORE_LANGUAGE";
            this.lblPin.Text = "lblPin";
            this.lblPin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picExpandCollapse
            // 
            this.picExpandCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("picExpandCollapse.Image")));
            this.picExpandCollapse.Location = new System.Drawing.Point(660, 6);
            this.picExpandCollapse.Name = "picExpandCollapse";
            this.picExpandCollapse.Size = new System.Drawing.Size(16, 16);
            this.picExpandCollapse.TabIndex = 2;
            this.picExpandCollapse.TabStop = false;
            this.picExpandCollapse.Visible = false;
            this.picExpandCollapse.Click += new System.EventHandler(this.picExpandCollapse_Click);
            // 
            // pnlTriggers
            // 
            this.pnlTriggers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTriggers.Controls.Add(this.lvwTriggers);
            this.pnlTriggers.Controls.Add(this.lblTriggersHeader);
            this.pnlTriggers.Controls.Add(this.barTools);
            this.pnlTriggers.Location = new System.Drawing.Point(0, 28);
            this.pnlTriggers.Name = "pnlTriggers";
            this.pnlTriggers.Size = new System.Drawing.Size(736, 141);
            this.pnlTriggers.TabIndex = 3;
            // 
            // lvwTriggers
            // 
            this.lvwTriggers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwTriggers.FullRowSelect = true;
            this.lvwTriggers.GridLines = true;
            this.lvwTriggers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwTriggers.Location = new System.Drawing.Point(24, 23);
            this.lvwTriggers.MultiSelect = false;
            this.lvwTriggers.Name = "lvwTriggers";
            this.lvwTriggers.Scrollable = false;
            this.lvwTriggers.Size = new System.Drawing.Size(712, 117);
            this.lvwTriggers.TabIndex = 3;
            this.lvwTriggers.UseCompatibleStateImageBehavior = false;
            this.lvwTriggers.View = System.Windows.Forms.View.Details;
            this.lvwTriggers.SelectedIndexChanged += new System.EventHandler(this.lvwTriggers_SelectedIndexChanged);
            this.lvwTriggers.SizeChanged += new System.EventHandler(this.lvwTriggers_SizeChanged);
            this.lvwTriggers.DoubleClick += new System.EventHandler(this.lvwTriggers_DoubleClick);
            this.lvwTriggers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwTriggers_KeyDown);
            // 
            // lblTriggersHeader
            // 
            this.lblTriggersHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTriggersHeader.BackColor = System.Drawing.SystemColors.Control;
            this.lblTriggersHeader.Location = new System.Drawing.Point(-1, 5);
            this.lblTriggersHeader.Name = "lblTriggersHeader";
            this.lblTriggersHeader.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.lblTriggersHeader.Size = new System.Drawing.Size(547, 28);
            this.lblTriggersHeader.TabIndex = 2;
            this.lblTriggersHeader.Tag = "IGNORE_LANGUAGE";
            this.lblTriggersHeader.Text = "lblTriggersHeader";
            // 
            // barTools
            // 
            this.barTools.CanOverflow = false;
            this.barTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEditTrigger,
            this.btnMoveTriggerDown,
            this.btnMoveTriggerUp,
            this.btnPaste,
            this.btnCopy,
            this.btnRemoveTrigger,
            this.btnAddTrigger});
            this.barTools.Location = new System.Drawing.Point(0, 0);
            this.barTools.Name = "barTools";
            this.barTools.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.barTools.Size = new System.Drawing.Size(736, 25);
            this.barTools.TabIndex = 1;
            // 
            // btnEditTrigger
            // 
            this.btnEditTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEditTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnEditTrigger.Image")));
            this.btnEditTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditTrigger.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.btnEditTrigger.Name = "btnEditTrigger";
            this.btnEditTrigger.Size = new System.Drawing.Size(23, 22);
            this.btnEditTrigger.Click += new System.EventHandler(this.btnEditTrigger_Click);
            // 
            // btnMoveTriggerDown
            // 
            this.btnMoveTriggerDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveTriggerDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveTriggerDown.Image")));
            this.btnMoveTriggerDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveTriggerDown.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.btnMoveTriggerDown.Name = "btnMoveTriggerDown";
            this.btnMoveTriggerDown.Size = new System.Drawing.Size(23, 22);
            this.btnMoveTriggerDown.Click += new System.EventHandler(this.btnMoveTriggerDown_Click);
            // 
            // btnMoveTriggerUp
            // 
            this.btnMoveTriggerUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveTriggerUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveTriggerUp.Image")));
            this.btnMoveTriggerUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveTriggerUp.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.btnMoveTriggerUp.Name = "btnMoveTriggerUp";
            this.btnMoveTriggerUp.Size = new System.Drawing.Size(23, 22);
            this.btnMoveTriggerUp.Click += new System.EventHandler(this.btnMoveTriggerUp_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
            this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPaste.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(23, 22);
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(23, 22);
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnRemoveTrigger
            // 
            this.btnRemoveTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRemoveTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveTrigger.Image")));
            this.btnRemoveTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveTrigger.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.btnRemoveTrigger.Name = "btnRemoveTrigger";
            this.btnRemoveTrigger.Size = new System.Drawing.Size(23, 22);
            this.btnRemoveTrigger.Click += new System.EventHandler(this.btnRemoveTrigger_Click);
            // 
            // btnAddTrigger
            // 
            this.btnAddTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTrigger.Image")));
            this.btnAddTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTrigger.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.btnAddTrigger.Name = "btnAddTrigger";
            this.btnAddTrigger.Size = new System.Drawing.Size(23, 22);
            this.btnAddTrigger.Click += new System.EventHandler(this.btnAddTrigger_Click);
            // 
            // lblSummary
            // 
            this.lblSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummary.Location = new System.Drawing.Point(125, 8);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(532, 13);
            this.lblSummary.TabIndex = 4;
            this.lblSummary.Tag = "IGNORE_LANGUAGE";
            this.lblSummary.Text = "lblSummary";
            this.lblSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPinEnabled
            // 
            this.chkPinEnabled.AutoSize = true;
            this.chkPinEnabled.Location = new System.Drawing.Point(5, 7);
            this.chkPinEnabled.Name = "chkPinEnabled";
            this.chkPinEnabled.Size = new System.Drawing.Size(15, 14);
            this.chkPinEnabled.TabIndex = 1;
            this.chkPinEnabled.UseVisualStyleBackColor = true;
            this.chkPinEnabled.CheckedChanged += new System.EventHandler(this.chkPinEnabled_CheckedChanged);
            // 
            // imlCollapseExpand
            // 
            this.imlCollapseExpand.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCollapseExpand.ImageStream")));
            this.imlCollapseExpand.TransparentColor = System.Drawing.Color.Transparent;
            this.imlCollapseExpand.Images.SetKeyName(0, "collapse");
            this.imlCollapseExpand.Images.SetKeyName(1, "expand");
            // 
            // mnuContext
            // 
            this.mnuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuContextHeader,
            this.toolStripMenuItem1,
            this.mnuContextDeleteAll,
            this.mnuContextCopyAll,
            this.toolStripMenuItem2,
            this.mnuContextExpand,
            this.mnuContextCollapse,
            this.toolStripMenuItem3,
            this.mnuContextActivatePin,
            this.mnuContextDeactivatePin,
            this.toolStripMenuItem4,
            this.mnuContextRenameChannel,
            this.mnuContextChangeColor});
            this.mnuContext.Name = "mnuContext";
            this.mnuContext.Size = new System.Drawing.Size(228, 226);
            // 
            // mnuContextHeader
            // 
            this.mnuContextHeader.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mnuContextHeader.Name = "mnuContextHeader";
            this.mnuContextHeader.Size = new System.Drawing.Size(227, 22);
            this.mnuContextHeader.Text = "mnuContextHeader";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuContextDeleteAll
            // 
            this.mnuContextDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("mnuContextDeleteAll.Image")));
            this.mnuContextDeleteAll.Name = "mnuContextDeleteAll";
            this.mnuContextDeleteAll.Size = new System.Drawing.Size(227, 22);
            this.mnuContextDeleteAll.Text = "mnuContextDeleteAll";
            this.mnuContextDeleteAll.Click += new System.EventHandler(this.mnuContextDeleteAll_Click);
            // 
            // mnuContextCopyAll
            // 
            this.mnuContextCopyAll.Image = ((System.Drawing.Image)(resources.GetObject("mnuContextCopyAll.Image")));
            this.mnuContextCopyAll.Name = "mnuContextCopyAll";
            this.mnuContextCopyAll.Size = new System.Drawing.Size(227, 22);
            this.mnuContextCopyAll.Text = "mnuContextCopyAll";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuContextExpand
            // 
            this.mnuContextExpand.Image = ((System.Drawing.Image)(resources.GetObject("mnuContextExpand.Image")));
            this.mnuContextExpand.Name = "mnuContextExpand";
            this.mnuContextExpand.Size = new System.Drawing.Size(227, 22);
            this.mnuContextExpand.Text = "mnuContextExpand";
            this.mnuContextExpand.Click += new System.EventHandler(this.mnuContextExpand_Click);
            // 
            // mnuContextCollapse
            // 
            this.mnuContextCollapse.Image = ((System.Drawing.Image)(resources.GetObject("mnuContextCollapse.Image")));
            this.mnuContextCollapse.Name = "mnuContextCollapse";
            this.mnuContextCollapse.Size = new System.Drawing.Size(227, 22);
            this.mnuContextCollapse.Text = "mnuContextCollapse";
            this.mnuContextCollapse.Click += new System.EventHandler(this.mnuContextCollapse_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuContextActivatePin
            // 
            this.mnuContextActivatePin.Image = ((System.Drawing.Image)(resources.GetObject("mnuContextActivatePin.Image")));
            this.mnuContextActivatePin.Name = "mnuContextActivatePin";
            this.mnuContextActivatePin.Size = new System.Drawing.Size(227, 22);
            this.mnuContextActivatePin.Text = "mnuContextActivatePin";
            this.mnuContextActivatePin.Click += new System.EventHandler(this.mnuContextActivatePin_Click);
            // 
            // mnuContextDeactivatePin
            // 
            this.mnuContextDeactivatePin.Image = ((System.Drawing.Image)(resources.GetObject("mnuContextDeactivatePin.Image")));
            this.mnuContextDeactivatePin.Name = "mnuContextDeactivatePin";
            this.mnuContextDeactivatePin.Size = new System.Drawing.Size(227, 22);
            this.mnuContextDeactivatePin.Text = "mnuContextDeactivatePin";
            this.mnuContextDeactivatePin.Click += new System.EventHandler(this.mnuContextDeactivatePin_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuContextRenameChannel
            // 
            this.mnuContextRenameChannel.Image = ((System.Drawing.Image)(resources.GetObject("mnuContextRenameChannel.Image")));
            this.mnuContextRenameChannel.Name = "mnuContextRenameChannel";
            this.mnuContextRenameChannel.Size = new System.Drawing.Size(227, 22);
            this.mnuContextRenameChannel.Text = "mnuContextRenameChannel";
            this.mnuContextRenameChannel.Click += new System.EventHandler(this.mnuContextRenameChannel_Click);
            // 
            // mnuContextChangeColor
            // 
            this.mnuContextChangeColor.Image = ((System.Drawing.Image)(resources.GetObject("mnuContextChangeColor.Image")));
            this.mnuContextChangeColor.Name = "mnuContextChangeColor";
            this.mnuContextChangeColor.Size = new System.Drawing.Size(227, 22);
            this.mnuContextChangeColor.Text = "mnuContextChangeColor";
            this.mnuContextChangeColor.Click += new System.EventHandler(this.mnuContextChangeColor_Click);
            // 
            // picChannelColor
            // 
            this.picChannelColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picChannelColor.Image = ((System.Drawing.Image)(resources.GetObject("picChannelColor.Image")));
            this.picChannelColor.Location = new System.Drawing.Point(715, 6);
            this.picChannelColor.Name = "picChannelColor";
            this.picChannelColor.Size = new System.Drawing.Size(16, 16);
            this.picChannelColor.TabIndex = 5;
            this.picChannelColor.TabStop = false;
            this.picChannelColor.Click += new System.EventHandler(this.picChannelColor_Click);
            // 
            // picLabel
            // 
            this.picLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLabel.Image = ((System.Drawing.Image)(resources.GetObject("picLabel.Image")));
            this.picLabel.Location = new System.Drawing.Point(688, 6);
            this.picLabel.Name = "picLabel";
            this.picLabel.Size = new System.Drawing.Size(16, 16);
            this.picLabel.TabIndex = 6;
            this.picLabel.TabStop = false;
            this.picLabel.Click += new System.EventHandler(this.picLabel_Click);
            // 
            // ValvivelPinPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.picLabel);
            this.Controls.Add(this.picChannelColor);
            this.Controls.Add(this.pnlTriggers);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.chkPinEnabled);
            this.Controls.Add(this.picExpandCollapse);
            this.Controls.Add(this.lblPin);
            this.Name = "ValvivelPinPanel";
            this.Size = new System.Drawing.Size(736, 168);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ValvivelPinPanel_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.picExpandCollapse)).EndInit();
            this.pnlTriggers.ResumeLayout(false);
            this.pnlTriggers.PerformLayout();
            this.barTools.ResumeLayout(false);
            this.barTools.PerformLayout();
            this.mnuContext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picChannelColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
