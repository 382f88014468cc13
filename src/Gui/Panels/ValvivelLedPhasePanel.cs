/*
 * A user control that lists, edits and reorders the LED phases of one ValvivelTask and shows their
 * total durations. ShowTask attaches the task, and every toolbar, key or double-click action
 * changes _task.LedPhases directly, then calls UpdatePhaseList, which renumbers Position, rebuilds
 * the rows and refreshes the header and status texts. Handlers rely on Position equalling the list
 * index, which only holds after that refresh. Each change raises PhasesChanged, so the owner
 * learns of edits without polling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Util.ToolTips;
using VALVIVEL.PrireVan.Gui.Editors;

namespace VALVIVEL.PrireVan.Gui.Panels
{
  public partial class ValvivelLedPhasePanel : UserControl
  {
    #region Fields

    /// <summary>
    /// Set by ShowTask; every handler and refresh method dereferences it, so ShowTask must run
    /// before the user can press any button.
    /// </summary>
    private ValvivelTask _task = null;
    /// <summary>
    /// Mirrors the selected row, kept current by SelectItem and lvwPhases_SelectedIndexChanged;
    /// null when no row is selected.
    /// </summary>
    private ValvivelLedPhase _selectedPhase = null;
    /// <summary>
    /// Holds a new instance built from the selected phase at copy time; paste builds another
    /// instance from it, so the same copy can be pasted repeatedly.
    /// </summary>
    private ValvivelLedPhase _copiedPhase = null;
    /// <summary>
    /// True only while ShowTask refreshes the list; only lvwPhases_SizeChanged checks it.
    /// </summary>
    private bool _eventsLocked = false;

    #endregion

    #region Events

    /// <summary>
    /// Raised after add, edit, remove, paste and both moves, but not by ShowTask, so loading a task
    /// does not count as a change.
    /// </summary>
    public event EventHandler PhasesChanged;

    #endregion

    #region Ctor

    public ValvivelLedPhasePanel()
    {
      InitializeComponent();

      // These registrations are undone one by one in Dispose; a new toolbar button needs a
      // matching UnregisterToolTip there.
      ValvivelToolTipManager.RegisterToolTip(btnAddPhase, ValvivelMultiLanguage.Translate("Add phase"), ValvivelMultiLanguage.Translate("Displays the phase editor where you can create a new phase for this action."), btnAddPhase.Image, ValvivelToolTipIcon.Info);
      ValvivelToolTipManager.RegisterToolTip(btnRemovePhase, ValvivelMultiLanguage.Translate("Remove phase"), ValvivelMultiLanguage.Translate("Removes the selected phase from this action. Removed phases can't be restored."), btnRemovePhase.Image, ValvivelToolTipIcon.Info);
      ValvivelToolTipManager.RegisterToolTip(btnCopy, ValvivelMultiLanguage.Translate("Copy phase"), ValvivelMultiLanguage.Translate("Copies the selected phase to clipboard. You can paste it into the phase list by clicking the 'paste' button."), btnCopy.Image, ValvivelToolTipIcon.Info);
      ValvivelToolTipManager.RegisterToolTip(btnPaste, ValvivelMultiLanguage.Translate("Paste phase"), ValvivelMultiLanguage.Translate("Pastes a previously copied phase into the phase list of this action."), btnPaste.Image, ValvivelToolTipIcon.Info);
      ValvivelToolTipManager.RegisterToolTip(btnMovePhaseUp, ValvivelMultiLanguage.Translate("Move up"), ValvivelMultiLanguage.Translate("Moves the selected phase up one position. The phases are activated in the same order they are listed in the action list."), btnMovePhaseUp.Image, ValvivelToolTipIcon.Info);
      ValvivelToolTipManager.RegisterToolTip(btnMovePhaseDown, ValvivelMultiLanguage.Translate("Move down"), ValvivelMultiLanguage.Translate("Moves the selected phase down one position. The phases are activated in the same order they are listed in the action list."), btnMovePhaseDown.Image, ValvivelToolTipIcon.Info);
      ValvivelToolTipManager.RegisterToolTip(btnEditPhase, ValvivelMultiLanguage.Translate("Edit phase"), ValvivelMultiLanguage.Translate("Displays the phase editor where you can modify the selected phase."), btnEditPhase.Image, ValvivelToolTipIcon.Info);

      barTools.BackColor = Color.Transparent;
      barTools.AlignItemsRight();
    }

    #endregion

    #region Methods

    /// <summary>
    /// The tooltips are unregistered whether or not disposing is true, before the base class
    /// releases the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      ValvivelToolTipManager.UnregisterToolTip(btnAddPhase);
      ValvivelToolTipManager.UnregisterToolTip(btnRemovePhase);
      ValvivelToolTipManager.UnregisterToolTip(btnCopy);
      ValvivelToolTipManager.UnregisterToolTip(btnPaste);
      ValvivelToolTipManager.UnregisterToolTip(btnMovePhaseUp);
      ValvivelToolTipManager.UnregisterToolTip(btnMovePhaseDown);
      ValvivelToolTipManager.UnregisterToolTip(btnEditPhase);

      base.Dispose(disposing);
    }

    /// <summary>
    /// Inits the panels.
    /// </summary>
    public void Init()
    {
      // Until this adds the column, lvwPhases_SizeChanged skips its resize, so early layout events
      // are harmless.
      lvwPhases.DoubleBuffering(true);

      // The single column is 22 px narrower than the list, leaving room for the vertical
      // scroll bar; SizeChanged keeps this gap.
      lvwPhases.Columns.Add("Phase", lvwPhases.Width - 22);
    }

    /// <summary>
    /// Shows a <see cref="ValvivelTask"/>.
    /// </summary>
    /// <param name="task">The task.</param>
    public void ShowTask(ValvivelTask task)
    {
      // Events are locked because UpdateStatusBars reassigns lvwPhases.Height, which would
      // otherwise fire SizeChanged during the load.
      _task = task;

      _eventsLocked = true;
      UpdatePhaseList();
      _eventsLocked = false;
    }
    /// <summary>
    /// Updates the phase list.
    /// </summary>
    private void UpdatePhaseList()
    {
      ListViewItem lviPhase = null;
      int iSelectedIndex = 0;
      // Keeps the previous row index so the rebuilt list reselects the same place; with no
      // selection it defaults to 0, selecting the first row.
      if (lvwPhases.SelectedItems.Count > 0) iSelectedIndex = lvwPhases.SelectedItems[0].Index;
      // Position is renumbered here because the move and paste handlers use it as the list index.
      for (int i = 0; i < _task.LedPhases.Count; i++) _task.LedPhases[i].Position = i; //set correct position

      lvwPhases.BeginUpdate();
      lvwPhases.Items.Clear();
      foreach (ValvivelLedPhase phase in _task.LedPhases)
      {
        lviPhase = new ListViewItem(phase.ToString());
        lviPhase.Tag = phase;
        lvwPhases.Items.Add(lviPhase);
      }

      // SelectItem clamps the old index, e.g. after removing row 2 of three, index 2 becomes 1 in
      // the two-row list.
      SelectItem(iSelectedIndex);
      lvwPhases.EndUpdate();

      // SelectItem returns early on an empty list, so without this _selectedPhase would still
      // point at a removed phase.
      if (_task.LedPhases.Count == 0) _selectedPhase = null;
      
      UpdateLabels();
    }
    /// <summary>
    /// Updates the labels.
    /// </summary>
    private void UpdateLabels()
    {
      if (_task.LedPhases.Count == 0) lblHeader.Text = ValvivelMultiLanguage.Translate("This action doesn't contain any LED phases.");
      else if (_task.LedPhases.Count == 1) lblHeader.Text = ValvivelMultiLanguage.Translate("This action contains one LED phase:");
      else lblHeader.Text = ValvivelMultiLanguage.Translate("This action contains {0} phases:", _task.LedPhases.Count);

      UpdateStatusBars();
    }
    /// <summary>
    /// Updates the status bars.
    /// </summary>
    private void UpdateStatusBars()
    {
      // With no phases only the text changes; the list height keeps its last value because the
      // height update sits in the other branch.
      if (_task.LedPhases.Count == 0)
      {
        barStatusFirstRun.Visible = false;
        lblPhaseSummary.Text = ValvivelMultiLanguage.Translate("No phases configured.");
      }
      else
      {
        // Refreshes the six duration sums compared and shown below, so it must precede every read
        // of them.
        _task.CalculateTaskDuration();
        //if first loop has different duration than the other ones, render the first-run bar
        if (_task.FirstRunFixedDurationSum != _task.OtherRunsFixedDurationSum ||
            _task.FirstRunRandomDurationMinSum != _task.OtherRunsRandomDurationMinSum ||
            _task.FirstRunRandomDurationMaxSum != _task.OtherRunsRandomDurationMaxSum)
        {
          barStatusFirstRun.Visible = true;

          // A random phase turns the text into a range, e.g. fixed 1000 with random min 200 and
          // max 500 shows 1,200 - 1,500ms.
          if (_task.FirstLoopPhases.Any(i => i.DurationTimeOption == ValvivelTimeOption.RandomTime))
            lblPhaseSummaryFirstRun.Text = ValvivelMultiLanguage.Translate("Duration of first loop: {0:n0} - {1:n0}ms.",
                                                                      _task.FirstRunFixedDurationSum + _task.FirstRunRandomDurationMinSum, //min duration
                                                                      _task.FirstRunFixedDurationSum + _task.FirstRunRandomDurationMaxSum); //max duration
          else
            lblPhaseSummaryFirstRun.Text = ValvivelMultiLanguage.Translate("Duration of first loop: {0:n0}ms.", _task.FirstRunFixedDurationSum);


          // All is also true for an empty sequence, so an empty OtherLoopsPhases yields the
          // infinite text as well.
          if (_task.OtherLoopsPhases.All(i => i.DurationTimeOption == ValvivelTimeOption.NoTime))
          {
            lblPhaseSummary.Text = ValvivelMultiLanguage.Translate("Duration of all other loops: infinite.");
          }
          else if (_task.OtherLoopsPhases.Any(i => i.DurationTimeOption == ValvivelTimeOption.RandomTime))
          {
            // Phases without a time add nothing to the sums, so they are flagged by the "
            // (+infinite)." suffix instead of the closing period.
            lblPhaseSummary.Text = ValvivelMultiLanguage.Translate("Duration of all other loops: {0:n0} - {1:n0}ms",
                                                              _task.OtherRunsFixedDurationSum + _task.OtherRunsRandomDurationMinSum, //min duration
                                                              _task.OtherRunsFixedDurationSum + _task.OtherRunsRandomDurationMaxSum); //max duration
            if (_task.OtherLoopsPhases.Any(i => i.DurationTimeOption == ValvivelTimeOption.NoTime))
              lblPhaseSummary.Text += string.Format(" (+{0}).", ValvivelMultiLanguage.Translate("infinite"));
            else lblPhaseSummary.Text += ".";
          }
          else
          {
            lblPhaseSummary.Text = ValvivelMultiLanguage.Translate("Duration of all other loops: {0:n0}ms", _task.OtherRunsFixedDurationSum);
            if (_task.OtherLoopsPhases.Any(i => i.DurationTimeOption == ValvivelTimeOption.NoTime))
              lblPhaseSummary.Text += string.Format(" (+{0}).", ValvivelMultiLanguage.Translate("infinite"));
            else lblPhaseSummary.Text += ".";
          }
        }
        else
        {
          barStatusFirstRun.Visible = false;

          // Same three cases as for the other loops, worded for all phases since the first loop
          // matches them.
          if (_task.OtherLoopsPhases.All(i => i.DurationTimeOption == ValvivelTimeOption.NoTime))
          {
            lblPhaseSummary.Text = ValvivelMultiLanguage.Translate("Duration of all phases: infinite.");
          }
          else if (_task.OtherLoopsPhases.Any(i => i.DurationTimeOption == ValvivelTimeOption.RandomTime))
          {
            lblPhaseSummary.Text = ValvivelMultiLanguage.Translate("Duration of all phases: {0:n0} - {1:n0}ms",
                                                              _task.OtherRunsFixedDurationSum + _task.OtherRunsRandomDurationMinSum, //min duration
                                                              _task.OtherRunsFixedDurationSum + _task.OtherRunsRandomDurationMaxSum); //max duration
            if (_task.OtherLoopsPhases.Any(i => i.DurationTimeOption == ValvivelTimeOption.NoTime))
              lblPhaseSummary.Text += string.Format(" (+{0}).", ValvivelMultiLanguage.Translate("infinite"));
            else lblPhaseSummary.Text += ".";
          }
          else
          {
            lblPhaseSummary.Text = ValvivelMultiLanguage.Translate("Duration of all phases: {0:n0}ms", _task.OtherRunsFixedDurationSum);
            if (_task.OtherLoopsPhases.Any(i => i.DurationTimeOption == ValvivelTimeOption.NoTime))
              lblPhaseSummary.Text += string.Format(" (+{0}).", ValvivelMultiLanguage.Translate("infinite"));
            else lblPhaseSummary.Text += ".";
          }
        }

        // The list leaves 21 px more at the bottom while the first-run bar is visible, 66 instead
        // of 45.
        lvwPhases.Height = this.Height - (barStatusFirstRun.Visible ? 66 : 45); //set the correct height for the list
      }
    }

    /// <summary>
    /// Selects the item.
    /// </summary>
    /// <param name="index">The index.</param>
    private void SelectItem(int index)
    {
      // The index is clamped into range, e.g. 5 in a three-row list selects row 2; an empty list
      // leaves _selectedPhase untouched.
      if (lvwPhases.Items.Count == 0) return;
      if (index > lvwPhases.Items.Count - 1) index = lvwPhases.Items.Count - 1;
      if (index < 0) index = 0;

      lvwPhases.Items[index].Selected = true;
      lvwPhases.Items[index].EnsureVisible();
      // Set directly rather than left to SelectedIndexChanged, so callers can rely on it right
      // after this returns.
      _selectedPhase = lvwPhases.Items[index].Tag as ValvivelLedPhase;
    }

    /// <summary>
    /// Edits the selected phase.
    /// </summary>
    private void EditSelectedPhase()
    {
      // The editor returns a replacement object, put at the old index; when it returns null, the
      // task and list stay unchanged.
      if (_selectedPhase == null) return;

      Forms.ValvivelLedPhaseEditorForm frmEdit = new Forms.ValvivelLedPhaseEditorForm();
      frmEdit.Init();
      ValvivelLedPhase phaseNew = frmEdit.ShowLedPhase(_selectedPhase);
      frmEdit.Dispose();
      if (phaseNew != null)
      {
        // Index is looked up before removal so the new phase takes exactly the old slot.
        int i = _task.LedPhases.IndexOf(_selectedPhase);
        _task.LedPhases.RemoveAt(i);

        _task.LedPhases.Insert(i, phaseNew);

        UpdatePhaseList();
        SelectItem(i);

        PhasesChanged.Raise(this);
      }
    }
    /// <summary>
    /// Removes the selected phase.
    /// </summary>
    private void RemoveSelectedPhase()
    {
      if (_selectedPhase == null) return;

      // Asks only while that setting is true; answering No leaves the task unchanged and raises no
      // event.
      if (ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_DELETE_PHASES_ASK))
        if (MessageBox.Show(string.Format("{0}{1}{1}{2}",
                                          ValvivelMultiLanguage.Translate("Deleted phases can't be restored. Are you sure you want to delete the selected phase?"),
                                          Environment.NewLine,
                                          ValvivelMultiLanguage.Translate("You can disable this question in the options window (menu 'Extras' -> 'Options').")),
                            ValvivelMultiLanguage.Translate("Delete phase?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
            DialogResult.No) return;

      // The refresh then reselects the old index clamped, so the next row, or the new last row,
      // becomes selected.
      _task.LedPhases.Remove(_selectedPhase);
      UpdatePhaseList();
      PhasesChanged.Raise(this);
    }

    #endregion

    #region Events Handling

    private void btnAddPhase_Click(object sender, EventArgs e)
    {
      Forms.ValvivelLedPhaseEditorForm frmEdit = new Forms.ValvivelLedPhaseEditorForm();
      frmEdit.Init();
      // The editor starts from a fresh ValvivelLedPhase; Position is set to the index Add will
      // give it, e.g. 3 for a task with three phases.
      ValvivelLedPhase phaseNew = frmEdit.ShowLedPhase(new ValvivelLedPhase());
      frmEdit.Dispose();
      if (phaseNew != null)
      {
        phaseNew.Position = _task.LedPhases.Count;
        _task.LedPhases.Add(phaseNew);

        UpdatePhaseList();
        SelectItem(phaseNew.Position);

        PhasesChanged.Raise(this);
      }
    }

    private void btnRemovePhase_Click(object sender, EventArgs e)
    {
      RemoveSelectedPhase();
    }

    private void btnCopy_Click(object sender, EventArgs e)
    {
      if (_selectedPhase == null) return;

      // Copying needs a selection; the earlier copy is replaced.
      _copiedPhase = new ValvivelLedPhase(_selectedPhase);
    }
    private void btnPaste_Click(object sender, EventArgs e)
    {
      if (_copiedPhase == null) return;

      // Inserted just after the selected phase, or appended when none is selected; e.g. selected
      // Position 1 puts it at 2, and the refresh renumbers its Position to 2 before SelectItem
      // uses it.
      ValvivelLedPhase phaseNew = new ValvivelLedPhase(_copiedPhase);
      if (_selectedPhase == null) _task.LedPhases.Add(phaseNew);
      else _task.LedPhases.Insert(_selectedPhase.Position + 1, phaseNew);

      UpdatePhaseList();
      SelectItem(phaseNew.Position);

      PhasesChanged.Raise(this);
    }

    private void btnMovePhaseUp_Click(object sender, EventArgs e)
    {
      if (_selectedPhase == null) return;

      // Remove then insert one slot earlier, e.g. Position 2 is removed and reinserted at 1.
      if (_selectedPhase.Position == 0) return; //already at first position

      int i = _selectedPhase.Position - 1;
      _task.LedPhases.Remove(_selectedPhase);
      _task.LedPhases.Insert(i, _selectedPhase);

      UpdatePhaseList();
      SelectItem(i);

      PhasesChanged.Raise(this);
    }
    private void btnMovePhaseDown_Click(object sender, EventArgs e)
    {
      if (_selectedPhase == null) return;

      // Inserting at Position + 1 after removal works on the shortened list: [A,B,C] with B moved
      // gives [A,C] then [A,C,B].
      if (_selectedPhase.Position == _task.LedPhases.Count - 1) return; //already at last position

      int i = _selectedPhase.Position + 1;
      _task.LedPhases.Remove(_selectedPhase);
      _task.LedPhases.Insert(i, _selectedPhase);

      UpdatePhaseList();
      SelectItem(i);

      PhasesChanged.Raise(this);
    }

    /// <summary>
    /// Same action as a double-click on a row.
    /// </summary>
    private void btnEditPhase_Click(object sender, EventArgs e)
    {
      EditSelectedPhase();
    }

    private void lvwPhases_DoubleClick(object sender, EventArgs e)
    {
      EditSelectedPhase();
    }
    private void lvwPhases_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A cleared selection sets null, which makes edit, copy, remove and both moves return
      // without acting.
      if (lvwPhases.SelectedItems.Count > 0) _selectedPhase = lvwPhases.SelectedItems[0].Tag as ValvivelLedPhase;
      else _selectedPhase = null;
    }
    private void lvwPhases_SizeChanged(object sender, EventArgs e)
    {
      // Skipped during ShowTask, where UpdateStatusBars changes the height.
      if (_eventsLocked) return;

      // Keeps the 22 px gap set in Init as the list resizes.
      if (lvwPhases.Columns.Count > 0) lvwPhases.Columns[0].Width = lvwPhases.Width - 22;
    }
    private void lvwPhases_KeyDown(object sender, KeyEventArgs e)
    {
      // Delete goes through the same confirmation as the remove button.
      if (e.KeyCode == Keys.Delete) RemoveSelectedPhase();
    }

    #endregion
  }
}
