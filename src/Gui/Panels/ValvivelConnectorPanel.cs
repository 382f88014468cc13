namespace VALVIVEL.PrireVan.Gui.Panels
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Logic;
    using Logic.GroupAction;

    /// <summary>
    /// Panel that contains triggers for seven pins of a single VALVIVEL connector. Can be collapsed and expanded.
    /// </summary>
    public partial class ValvivelConnectorPanel : UserControl
    {
        /// <summary>
        /// Global VALVIVEL profile that contains all triggers.
        /// </summary>
        private ValvivelProfile _profile;

        /// <summary>
        /// List of indexes of pins.
        /// </summary>
        private List<int> _pinIDs;

        /// <summary>
        /// List of pin panels. Index system is the same as _pinIDs list.
        /// </summary>
        private List<ValvivelPinPanel> _pinPanels;

        /// <summary>
        /// Fires once a pin has changed its state.
        /// </summary>
        public event EventHandler ProfileChanged;

        /// <summary>
        /// Fires when a trigger of a pin panel gets copied to clipboard.
        /// </summary>
        public event EventHandler TriggerCopied;

        /// <summary>
        /// Fires when all triggers of a pin panel get copied to clipboard.
        /// </summary>
        public event EventHandler AllTriggersCopied;

        public ValvivelConnectorPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize panel.
        /// </summary>
        /// <param name="pinIDs">List of pin IDs.</param>
        public void Init(List<int> pinIDs)
        {
            _pinIDs = pinIDs;

            _pinPanels = new List<ValvivelPinPanel>();
            for (int i = 0; i < _pinIDs.Count; i++)
            {
                _pinPanels.Add(new ValvivelPinPanel());
                _pinPanels[i].Init(_pinIDs[i]);

                _pinPanels[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                // Rows start at the panel's width, and the anchor keeps them stretched when the
                // panel resizes.
                _pinPanels[i].Width = Width;
                _pinPanels[i].Top = 30 * i;
                _pinPanels[i].Left = 0;

                // Any row change, colour change or expand/collapse re-stacks all rows and raises
                // ProfileChanged.
                _pinPanels[i].PinChanged += (sender, e) => UpdatePinGroups();
                _pinPanels[i].PinColorChanged += (sender, e) => UpdatePinGroups();
                _pinPanels[i].ExpandStateChanged += (sender, e) => UpdatePinGroups();
                // The sender passed on is the pin panel, not this connector panel.
                _pinPanels[i].TriggerCopied += (sender, e) => TriggerCopied.Raise(sender);
                _pinPanels[i].AllTriggersCopied += (sender, e) => AllTriggersCopied.Raise(sender);

                Controls.Add(_pinPanels[i]);
            }

            // Init needs at least one pin ID, since the last row is read at index Count - 1. Rows
            // start at a fixed 30 px pitch until UpdatePinGroups re-stacks them by their real
            // heights.
            Height = _pinPanels[_pinIDs.Count - 1].Top + _pinPanels[_pinIDs.Count - 1].Height + 2;
        }

        /// <summary>
        /// Notifies pin panels that a trigger has been copied to clipboard.
        /// </summary>
        /// <param name="trigger">Trigger to copy.</param>
        public void NotifyTriggerCopied(ValvivelTrigger trigger)
        {
            // Loops count _pinIDs, which Init keeps the same length as _pinPanels.
            for (int i = 0; i < _pinIDs.Count; i++)
                _pinPanels[i].NotifyTriggerCopied(trigger);
        }

        /// <summary>
        /// Notifies pin panel that all triggers have been copied to clipboard.
        /// </summary>
        /// <param name="pin">Pin with triggers.</param>
        public void NotifyAllTriggersCopied(ValvivelPin pin)
        {
            // A pin from another connector matches no row and is ignored.
            var pinPanel = _pinPanels.FirstOrDefault(i => i.PinID == pin.PinID);
            if (pinPanel != null)
                pinPanel.NotifyAllTriggersCopied();
        }

        /// <summary>
        /// Notifies all pin panels about trigger changed.
        /// </summary>
        /// <param name="groupTrigger">Trigger to notify about.</param>
        public void NotifyGroupTriggerChanged(ValvivelGroupTrigger groupTrigger)
        {
            for (int i = 0; i < _pinIDs.Count; i++)
                _pinPanels[i].NotifyGroupTriggerChanged(groupTrigger);
        }

        /// <summary>
        /// Notifies all pin panels about trigger deleted.
        /// </summary>
        /// <param name="groupTrigger">Trigger to notify about.</param>
        public void NotifyGroupTriggerDeleted(ValvivelGroupTrigger groupTrigger)
        {
            for (int i = 0; i < _pinIDs.Count; i++)
                _pinPanels[i].NotifyGroupTriggerDeleted(groupTrigger);
        }

        /// <summary>
        /// Notifies all pin panels about trigger sorted.
        /// </summary>
        public void NotifyGroupTriggersSorted()
        {
            for (int i = 0; i < _pinIDs.Count; i++)
                _pinPanels[i].NotifyGroupTriggersSorted();
        }

        /// <summary>
        /// Show VALVIVEL profile.
        /// </summary>
        /// <param name="profile">Profile to show.</param>
        public void ShowProfile(ValvivelProfile profile)
        {
            _profile = profile;

            for (int i = 0; i < _pinIDs.Count; i++)
                _pinPanels[i].ShowPin(_profile, _profile.Pins.First(j => j.PinID == _pinIDs[i]));

            Height = _pinPanels[_pinIDs.Count - 1].Top + _pinPanels[_pinIDs.Count - 1].Height + 2;
        }

        /// <summary>
        /// Collapse all panels in the profile.
        /// </summary>
        public void CollapseAllPins()
        {
            for (int i = 0; i < _pinIDs.Count; i++)
                _pinPanels[i].Collapse();
        }

        /// <summary>
        /// Expand all panels in the profile.
        /// </summary>
        public void ExpandAllPins()
        {
            for (int i = 0; i < _pinIDs.Count; i++)
                _pinPanels[i].Expand();
        }

        /// <summary>
        /// Update panel once something has changed.
        /// </summary>
        private void UpdatePinGroups()
        {
            // Update pin panels position
            for (int i = 0; i < _pinIDs.Count; i++)
            {
                // Each row sits 2 px below the previous one. With heights 30 and 40, the tops are
                // 0 and 32, and the panel height is 32 + 40 + 2 = 74.
                if (i == 0)
                    _pinPanels[i].Top = 0;
                else
                    _pinPanels[i].Top = _pinPanels[i - 1].Top + _pinPanels[i - 1].Height + 2;
            }

            Height = _pinPanels[_pinIDs.Count - 1].Top + _pinPanels[_pinIDs.Count - 1].Height + 2;

            ProfileChanged.Raise(this);
        }

        public void ApplyChannelColors(List<Color> colors)
        {
            foreach (var pinPanel in _pinPanels)
                pinPanel.PinColor = colors[(pinPanel.PinID - 1) % 7];
        }

        /// <summary>
        /// Setting Height inside UpdatePinGroups raises SizeChanged again, but the second pass
        /// yields the same height, so the recursion stops.
        /// </summary>
        private void ValvivelPanel_SizeChanged(object sender, EventArgs e)
        {
            UpdatePinGroups();
        }
    }
}
