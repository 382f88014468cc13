/*
 * A user control that edits a running-light group action: which channels run, the on and off
 * brightness, the loop duration, and the fade and bounce flags. Init hands the profile to the pin
 * selector. ShowGroupAction copies the action's values into the controls.
 * CheckGroupActionAndSaveValues validates the input and, if it passes, writes the values back into
 * the same group action. The tooltips registered in the constructor are unregistered in Dispose.
 */
using System;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Logic.GroupAction;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Util.ToolTips;

namespace VALVIVEL.PrireVan.Gui.Editors.GroupAction
{
    /// <summary>
    /// Editor for a running light: the channels in their order, the brightness of the lit channel
    /// and of the others, the duration of one loop, fading and bouncing.
    /// </summary>
    public partial class ValvivelGroupActionEditorRunningLight : UserControl, IValvivelGroupActionEditor
    {
        public ValvivelGroupActionEditorRunningLight()
        {
            InitializeComponent();

            // Each tooltip registered here has a matching UnregisterToolTip call in Dispose, so
            // adding a tooltip means adding both calls.
            ValvivelToolTipManager.RegisterToolTip(chkFade, ValvivelMultiLanguage.Translate("Fade"), ValvivelMultiLanguage.Translate("Each channel fades up to the on brightness and back down instead of switching."), null, ValvivelToolTipIcon.CheckBox);
            ValvivelToolTipManager.RegisterToolTip(chkBounce, ValvivelMultiLanguage.Translate("Bounce"), ValvivelMultiLanguage.Translate("The light runs back from the last channel to the first one instead of starting over. This needs at least two channels."), null, ValvivelToolTipIcon.CheckBox);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            ValvivelToolTipManager.UnregisterToolTip(chkFade);
            ValvivelToolTipManager.UnregisterToolTip(chkBounce);
            base.Dispose(disposing);
        }

        public void Init(ValvivelProfile profile)
        {
            // Only the pin selector needs the profile; ShowGroupAction afterwards sets just its
            // selection.
            selPins.Init(profile);
        }

        public void ShowGroupAction(ValvivelGroupTrigger groupTrigger)
        {
            selPins.SelectedPinIDs = groupTrigger.GroupAction.Pins;
            // BrightnessPercent1 holds the on brightness and BrightnessPercent2 the off
            // brightness; the save path below uses the same mapping.
            numBrightnessOn.Value = groupTrigger.GroupAction.BrightnessPercent1;
            numBrightnessOff.Value = groupTrigger.GroupAction.BrightnessPercent2;
            timLoopDuration.ValueMs = groupTrigger.GroupAction.LoopDurationMs;
            chkFade.Checked = groupTrigger.GroupAction.Fade;
            chkBounce.Checked = groupTrigger.GroupAction.Bounce;
        }

        /// <summary>
        /// Refuses what RunningLightCreateActions can't build: it divides the loop duration by the
        /// number of channels, or by twice that number less two when bouncing.
        /// </summary>
        public bool CheckGroupActionAndSaveValues(ValvivelGroupTrigger groupTrigger)
        {
            // The selection is read once, so the list that is checked is the same list that is
            // stored.
            var pins = selPins.SelectedPinIDs;

            if (pins.Count == 0)
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("Please select at least one channel for the running light!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // This passes the empty check but is still refused; for example, one selected channel
            // with bounce ticked is rejected.
            if (chkBounce.Checked && pins.Count < 2)
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("A bouncing running light needs at least two channels. Please select another channel or switch off bouncing!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Only zero is refused here; any positive duration passes.
            if (timLoopDuration.ValueMs == 0)
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("The loop duration of the running light can't be 0ms. Please enter a longer duration!"), ValvivelMultiLanguage.Translate("Invalid input!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Nothing is written until every check passes, so a refused input leaves the group
            // action unchanged.
            groupTrigger.GroupAction.Pins = pins;
            groupTrigger.GroupAction.BrightnessPercent1 = numBrightnessOn.Value;
            groupTrigger.GroupAction.BrightnessPercent2 = numBrightnessOff.Value;
            groupTrigger.GroupAction.LoopDurationMs = timLoopDuration.ValueMs;
            groupTrigger.GroupAction.Fade = chkFade.Checked;
            groupTrigger.GroupAction.Bounce = chkBounce.Checked;
            return true;
        }
    }
}
