/*
 * Hosts the list of a profile's group triggers with toolbar actions to add, edit, remove, copy,
 * paste and reorder them. `ShowProfile` stores the profile, and every change edits
 * `_profile.GroupTriggers` directly, then calls `UpdateGroupTriggerList`. That method renumbers
 * each trigger's `Position` to its list index and rebuilds the rows. `_selectedGroupTrigger`
 * mirrors the list selection and is the target of every per-item action. Owners learn of changes
 * through the three events, raised after the list has been rebuilt. `Init` must run before rows
 * can be shown, since it creates the only column.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.ToolTips;
using VALVIVEL.PrireVan.Gui.Forms;
using VALVIVEL.PrireVan.Logic.GroupAction;

namespace VALVIVEL.PrireVan.Gui.Panels {
  public partial class ValvivelGroupTriggerPanel : UserControl {
    #region events

    /// <summary>
    /// Raised with the added, edited or pasted trigger as argument.
    /// </summary>
    public event EventHandler GroupTriggerChanged;
    /// <summary>
    /// Raised with the removed trigger after it has left the profile, but before the list is
    /// rebuilt.
    /// </summary>
    public event EventHandler GroupTriggerDeleted;
    /// <summary>
    /// Raised after a move up or down, once positions have been renumbered.
    /// </summary>
    public event EventHandler GroupTriggersSorted;

    #endregion
    #region variables

    private ValvivelProfile _profile = null;
    /// <summary>
    /// Kept in step with the list selection by `SelectItem` and `SelectedIndexChanged`; null means
    /// the per-item buttons do nothing.
    /// </summary>
    private ValvivelGroupTrigger _selectedGroupTrigger = null;
    /// <summary>
    /// Set by the Copy button and read by Paste. It belongs to this panel only, and `ShowProfile`
    /// doesn't clear it, so a trigger copied in one profile can be pasted into another.
    /// </summary>
    private ValvivelGroupTrigger _copiedGroupTrigger = null;
    /// <summary>
    /// Set only while `ShowProfile` rebuilds the list; during that time the `SizeChanged` handler
    /// skips resizing the column.
    /// </summary>
    private bool _eventsLocked = false;

    #endregion
    #region constructors and destructors

    public ValvivelGroupTriggerPanel() {
      this.InitializeComponent();
      // Runs after `InitializeComponent` because the tooltips use the button images loaded there.
      this.RegisterToolTips();

      // Subscribes to a static event, which keeps this panel reachable until `Dispose`
      // unsubscribes it.
      ValvivelMultiLanguage.LanguageChanged += ValvivelMultiLanguage_LanguageChanged;
      this.barTools.BackColor = Color.Transparent;
      this.barTools.AlignItemsRight();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null))
        components.Dispose();
      if (disposing)
        ValvivelMultiLanguage.LanguageChanged -= ValvivelMultiLanguage_LanguageChanged;
      this.UnregisterToolTips();
      base.Dispose(disposing);
    }

    #endregion

    #region public methods

    public void Init() {
      // Creates the single Details column that every row's text is drawn in. Its width is the list
      // width minus 22, the same offset the `SizeChanged` handler applies.
      this.lvwGroupTriggers.DoubleBuffering(true);
      this.lvwGroupTriggers.Columns.Add("Action", lvwGroupTriggers.Width - 22);
    }

    public void ShowProfile(ValvivelProfile profile) {
      this._profile = profile;
      this._eventsLocked = true;
      this.UpdateGroupTriggerList();
      this._eventsLocked = false;
    }

    private void UpdateGroupTriggerList() {
      ListViewItem lvwitem = null;
      // Defaults to 0, so after a rebuild with nothing selected the first row becomes selected.
      int selectedIndex = 0;
      var interactions = string.Empty;

      // remember selected item (so selected item can be restored when list is rebuilded)
      if (this.lvwGroupTriggers.SelectedItems.Count > 0)
        selectedIndex = this.lvwGroupTriggers.SelectedItems[0].Index;

      // update positions
      for (int i = 0; i < this._profile.GroupTriggers.Count; i++)
        this._profile.GroupTriggers[i].Position = i;

      // rebuild list
      this.lvwGroupTriggers.BeginUpdate();
      this.lvwGroupTriggers.Items.Clear();
      foreach (var groupTrigger in this._profile.GroupTriggers) {
        // find interactions
        interactions = string.Empty;
        // A pin counts as using the trigger when any of its triggers carries the same ID; the
        // names of all such pins are joined with ", ".
        foreach (var pin in this._profile.Pins.Where(i => i.Triggers.Any(j => j.ID == groupTrigger.Trigger.ID)))
          interactions += string.Format("{0}{1}", interactions.IsNullOrEmpty() ? string.Empty : ", ", pin.ToString());

        // Shows the 1-based position, e.g. the trigger at index 0 with no users reads "[1]
        // <trigger>: [not used]".
        lvwitem = new ListViewItem(string.Format("[{0}] {1}: {2}", groupTrigger.Position + 1, groupTrigger.ToString(), interactions.IsNullOrEmpty() ? "[not used]".Translate() : interactions));
        // The row keeps a reference to its trigger, so selection handlers can map rows back to
        // profile objects.
        lvwitem.Tag = groupTrigger;
        this.lvwGroupTriggers.Items.Add(lvwitem);
      }
      this.SelectItem(selectedIndex);
      this.lvwGroupTriggers.EndUpdate();

      // update selected group trigger
      if (this._profile.GroupTriggers.Count == 0)
        this._selectedGroupTrigger = null;

      // update header
      if (this._profile.GroupTriggers.Count == 0)
        this.lblHeader.Text = "This profile doesn't contain any group triggers.".Translate();
      else if (this._profile.GroupTriggers.Count == 1)
        this.lblHeader.Text = "This profile contains one group trigger:".Translate();
      else
        this.lblHeader.Text = "This profile contains {0} group triggers:".Translate(this._profile.GroupTriggers.Count);
    }

    #endregion
    #region private methods

    /// <summary>
    /// Selects the row at `index`, clamped into range (with 3 rows, 5 becomes 2 and -1 becomes 0),
    /// and records its trigger as selected. With no rows it returns early and leaves
    /// `_selectedGroupTrigger` unchanged.
    /// </summary>
    private void SelectItem(int index) {
      if (this.lvwGroupTriggers.Items.Count == 0)
        return;
      if (index > this.lvwGroupTriggers.Items.Count - 1)
        index = this.lvwGroupTriggers.Items.Count - 1;
      if (index < 0)
        index = 0;

      this.lvwGroupTriggers.Items[index].Selected = true;
      this.lvwGroupTriggers.Items[index].EnsureVisible();
      this._selectedGroupTrigger = this.lvwGroupTriggers.Items[index].Tag as ValvivelGroupTrigger;
    }

    private void EditSelectedGroupTrigger() {
      ValvivelGroupTriggerEditorForm frm = null;
      ValvivelGroupTrigger editedGroupTrigger = null;
      int index = 0;

      if (this._selectedGroupTrigger == null)
        return;

      frm = new ValvivelGroupTriggerEditorForm();
      frm.Init(this._profile);
      // The editor's result is treated as "no change" when null. A non-null result may be a
      // different object, so it replaces the old entry at the same index instead of being merged
      // into it.
      editedGroupTrigger = frm.ShowGroupTrigger(this._selectedGroupTrigger);
      frm.Dispose();

      if (editedGroupTrigger != null) {
        // Looked up by reference before the list is rebuilt, so the edited trigger keeps its place
        // and priority.
        index = this._profile.GroupTriggers.IndexOf(this._selectedGroupTrigger);
        this._profile.GroupTriggers.RemoveAt(index);
        this._profile.GroupTriggers.Insert(index, editedGroupTrigger);
        this.UpdateGroupTriggerList();
        this.GroupTriggerChanged.Raise(editedGroupTrigger);
        this.SelectItem(index);
      }
    }

    private void RemoveSelectedGroupTrigger() {
      int count = 0;

      if (this._selectedGroupTrigger == null)
        return;

      // Counts every reference across all pins, so a pin using the trigger twice adds 2.
      foreach (var pin in this._profile.Pins)
        count += pin.Triggers.Count(i => i.ID == this._selectedGroupTrigger.Trigger.ID);
      // Asks for confirmation only when something uses the trigger; unused triggers are removed at
      // once.
      if (count > 0)
        if (MessageBox.Show(
            "The group trigger '{0}' is still used by {1} {2}. If the group trigger is deleted, all actions using it will be deleted as well. Would you like to delete the group trigger?".Translate(this._selectedGroupTrigger.Label, count, count == 1 ? "Action".Translate() : "Actions".Translate()),
            "Delete group trigger?".Translate(),
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.No) {
          return;
        }


      this._profile.GroupTriggers.Remove(this._selectedGroupTrigger);
      // The event is raised before the rebuild. At that point `_selectedGroupTrigger` still holds
      // the removed trigger, until `SelectItem` moves it to the next row or
      // `UpdateGroupTriggerList` nulls it for an empty list.
      this.GroupTriggerDeleted.Raise(this._selectedGroupTrigger);
      this.UpdateGroupTriggerList();
    }

    #endregion
    #region tooltips

    /// <summary>
    /// Texts are translated at registration time, which is why the language handler registers them
    /// again.
    /// </summary>
    private void RegisterToolTips() {
      ValvivelToolTipManager.RegisterToolTip(
        this.btnAddGroupTrigger,
        "Add group trigger".Translate(),
        "Displays the group trigger editor where you can create a new group trigger. Group triggers can be used by all channels of the profile.".Translate(),
        this.btnAddGroupTrigger.Image,
        ValvivelToolTipIcon.Info);

      ValvivelToolTipManager.RegisterToolTip(
        this.btnRemoveGroupTrigger,
        "Remove group trigger".Translate(),
        "Removes the selected group trigger and all actions on all channels that are using it. Deleted group triggers can't be restored.".Translate(),
        this.btnRemoveGroupTrigger.Image,
        ValvivelToolTipIcon.Info);

      ValvivelToolTipManager.RegisterToolTip(
        this.btnCopyGroupTrigger,
        "Copy group trigger".Translate(),
        "Copies the selected group trigger to clipboard. You can paste it into the group trigger list by clicking the 'paste' button. [NewLine]If you copy a group action, all corresponding channel actions will be copied as well.".Translate(),
        this.btnCopyGroupTrigger.Image,
        ValvivelToolTipIcon.Info);

      ValvivelToolTipManager.RegisterToolTip(
        this.btnPasteGroupTrigger,
        "Paste group trigger".Translate(),
        "Pastes a previously copied group trigger into the group trigger list. [NewLine]If you paste a group action, all corresponding channel actions will be pasted as well.".Translate(),
        this.btnPasteGroupTrigger.Image,
        ValvivelToolTipIcon.Info);

      ValvivelToolTipManager.RegisterToolTip(
        this.btnMoveGroupTriggerUp,
        "Move up".Translate(),
        "Moves the selected group trigger up one position. The higher a group trigger is positioned in the list, the higher its priority is.".Translate(),
        this.btnMoveGroupTriggerUp.Image,
        ValvivelToolTipIcon.Info);

      ValvivelToolTipManager.RegisterToolTip(
        this.btnMoveGroupTriggerDown,
        "Move down".Translate(),
        "Moves the selected group trigger down one position. The higher a group trigger is positioned in the list, the higher its priority is.".Translate(),
        this.btnMoveGroupTriggerDown.Image,
        ValvivelToolTipIcon.Info);

      ValvivelToolTipManager.RegisterToolTip(
        this.btnEditGroupTrigger,
        "Edit group trigger".Translate(),
        "Displays the group trigger editor where you can modify the selected group trigger.".Translate(),
        this.btnEditGroupTrigger.Image,
        ValvivelToolTipIcon.Info);
    }

    private void UnregisterToolTips() {
      ValvivelToolTipManager.UnregisterToolTip(this.btnAddGroupTrigger);
      ValvivelToolTipManager.UnregisterToolTip(this.btnRemoveGroupTrigger);
      ValvivelToolTipManager.UnregisterToolTip(this.btnCopyGroupTrigger);
      ValvivelToolTipManager.UnregisterToolTip(this.btnPasteGroupTrigger);
      ValvivelToolTipManager.UnregisterToolTip(this.btnMoveGroupTriggerUp);
      ValvivelToolTipManager.UnregisterToolTip(this.btnMoveGroupTriggerDown);
      ValvivelToolTipManager.UnregisterToolTip(this.btnEditGroupTrigger);
    }

    #endregion
    #region events


    // TOOLBAR
    #region btnAddGroupTrigger_Click

    private void btnAddGroupTrigger_Click(object sender, EventArgs e) {
      ValvivelGroupTriggerEditorForm frm = null;
      ValvivelGroupTrigger newGroupTrigger = null;

      frm = new ValvivelGroupTriggerEditorForm();
      frm.Init(this._profile);

      // Starts from a blank trigger flagged as a group trigger, which is handed to the editor.
      newGroupTrigger = new ValvivelGroupTrigger();
      newGroupTrigger.Trigger.IsGroupTrigger = true;

      newGroupTrigger = frm.ShowGroupTrigger(newGroupTrigger);
      frm.Dispose();

      if (newGroupTrigger != null) {
        // Appending at `Count` matches the index that `UpdateGroupTriggerList` will assign, so the
        // next `SelectItem` lands on the new row.
        newGroupTrigger.Position = this._profile.GroupTriggers.Count;
        this._profile.GroupTriggers.Add(newGroupTrigger);
        this.UpdateGroupTriggerList();
        this.SelectItem(newGroupTrigger.Position);
        this.GroupTriggerChanged.Raise(newGroupTrigger);
      }
    }

    #endregion
    #region btnRemoveGroupTrigger_Click

    private void btnRemoveGroupTrigger_Click(object sender, EventArgs e) {
      RemoveSelectedGroupTrigger();
    }

    #endregion
    #region btnCopyGroupTrigger_Click

    private void btnCopyGroupTrigger_Click(object sender, EventArgs e) {
      if (this._selectedGroupTrigger == null)
        return;
      // Snapshot taken through the constructor at copy time, so later edits to the selected
      // trigger don't change what Paste inserts.
      this._copiedGroupTrigger = new ValvivelGroupTrigger(this._selectedGroupTrigger);
    }

    #endregion
    #region btnPasteGroupTrigger_Click

    private void btnPasteGroupTrigger_Click(object sender, EventArgs e) {
      ValvivelGroupTrigger pastedGroupTrigger = null;
      // Numbering for repeated copies starts at 2, since the first copy carries no number.
      int counter = 2;

      if (this._copiedGroupTrigger == null)
        return;

      // copy group trigger
      pastedGroupTrigger = new ValvivelGroupTrigger(this._copiedGroupTrigger);

      // generate new id
      pastedGroupTrigger.Trigger.ID = Guid.NewGuid().ToString("B");

      // generate new label
      pastedGroupTrigger.Label = string.Format("{0} - {1}", this._copiedGroupTrigger.Label, "Copy".Translate());
      // Tries labels until one is free. E.g. for "Fan" with "Fan - Copy" already present, the next
      // try is "Fan - Copy (2)", then "(3)", and so on.
      while (this._profile.GroupTriggers.Any(i => i.Label == pastedGroupTrigger.Label))
        pastedGroupTrigger.Label = string.Format("{0} - {1} ({2})", this._copiedGroupTrigger.Label, "Copy".Translate(), counter++);

      // apply group action
      if (pastedGroupTrigger.Type != ValvivelGroupActionType.SimpleGroupTrigger)
        pastedGroupTrigger.GroupAction.ApplyGroupAction(this._profile, pastedGroupTrigger);

      // add group trigger
      pastedGroupTrigger.Position = this._profile.GroupTriggers.Count;
      this._profile.GroupTriggers.Add(pastedGroupTrigger);
      this.UpdateGroupTriggerList();
      this.SelectItem(pastedGroupTrigger.Position);
      this.GroupTriggerChanged.Raise(pastedGroupTrigger);
    }

    #endregion
    #region btnMoveGroupTriggerUp_Click

    private void btnMoveGroupTriggerUp_Click(object sender, EventArgs e) {
      int index = 0;

      if (this._selectedGroupTrigger == null)
        return;
      // The top entry can't move higher.
      if (this._selectedGroupTrigger.Position == 0)
        return;

      // With positions A0, B1, C2 and C selected, the index is 1. Remove then insert gives A, C,
      // B, and the rebuild renumbers C to 1.
      index = this._selectedGroupTrigger.Position - 1;
      this._profile.GroupTriggers.Remove(this._selectedGroupTrigger);
      this._profile.GroupTriggers.Insert(index, this._selectedGroupTrigger);

      this.UpdateGroupTriggerList();
      this.SelectItem(index);
      this.GroupTriggersSorted.Raise(this);
    }

    #endregion
    #region btnMoveGroupTriggerDown_Click

    private void btnMoveGroupTriggerDown_Click(object sender, EventArgs e) {
      int index = 0;

      if (this._selectedGroupTrigger == null)
        return;
      // The last entry can't move lower. Positions are current because every change rebuilds the
      // list.
      if (this._selectedGroupTrigger.Position == this._profile.GroupTriggers.Count - 1)
        return;

      // The selected trigger is removed before reinserting, so inserting at `Position + 1` of the
      // shortened list places it one step down; e.g. A selected in A, B, C gives B, A, C.
      index = this._selectedGroupTrigger.Position + 1;
      this._profile.GroupTriggers.Remove(this._selectedGroupTrigger);
      this._profile.GroupTriggers.Insert(index, this._selectedGroupTrigger);

      this.UpdateGroupTriggerList();
      this.SelectItem(index);
      this.GroupTriggersSorted.Raise(this);
    }

    #endregion
    #region btnEditGroupTrigger_Click

    private void btnEditGroupTrigger_Click(object sender, EventArgs e) {
      EditSelectedGroupTrigger();
    }

    #endregion


    // LIST VIEW
    #region lvwGroupTriggers_DoubleClick

    private void lvwGroupTriggers_DoubleClick(object sender, EventArgs e) {
      // A double-click edits the same way as the Edit button.
      EditSelectedGroupTrigger();
    }

    #endregion
    #region lvwGroupTriggers_SelectedIndexChanged

    private void lvwGroupTriggers_SelectedIndexChanged(object sender, EventArgs e) {
      // `MultiSelect` is off, so at most one row is selected. Clearing the selection nulls the
      // target of the toolbar actions.
      if (this.lvwGroupTriggers.SelectedItems.Count > 0)
        this._selectedGroupTrigger = this.lvwGroupTriggers.SelectedItems[0].Tag as ValvivelGroupTrigger;
      else
        this._selectedGroupTrigger = null;
    }

    #endregion
    #region lvwGroupTriggers_SizeChanged

    private void lvwGroupTriggers_SizeChanged(object sender, EventArgs e) {
      if (this._eventsLocked)
        return;

      // Guarded because the control can resize before `Init` has created the column.
      if (this.lvwGroupTriggers.Columns.Count > 0)
        this.lvwGroupTriggers.Columns[0].Width = lvwGroupTriggers.Width - 22;
    }

    #endregion
    #region lvwGroupTriggers_KeyDown

    private void lvwGroupTriggers_KeyDown(object sender, KeyEventArgs e) {
      // Delete goes through the same confirmation as the Remove button.
      if (e.KeyCode == Keys.Delete)
        RemoveSelectedGroupTrigger();
    }

    #endregion


    // MULTI LANGUAGE
    #region ValvivelMultiLanguage_LanguageChanged

    private void ValvivelMultiLanguage_LanguageChanged(object sender, ValvivelLanguageChangedEventArgs e) {
      // Rebuilding the list brings in translated texts like "[not used]" and the header; tooltips
      // are registered again so they pick up the new language as well. Before a profile is
      // shown there is no list to rebuild.
      if (this._profile != null)
        this.ShowProfile(this._profile);
      this.UnregisterToolTips();
      this.RegisterToolTips();
    }

    #endregion


    #endregion
  }
}
