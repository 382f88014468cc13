/*
 * Describes a running-light effect over a set of LEDs and rewrites a profile's pins to produce it.
 * For a running light, the group trigger is removed from every pin that held it, and each listed
 * pin gets its own copy of that trigger whose task is a sequence of LED phases. The phase helpers
 * split the loop into equal time slots and give each pin an on slot at its own offset, so the LEDs
 * light one after another, and a final pass pads the tasks to a common length. The helpers read
 * the settings of the instance they are called on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALVIVEL.PrireVan.Logic.GroupAction
{
    public class ValvivelGroupAction
    {
        public ValvivelGroupAction()
        {
            Pins = new List<int>();
            // New actions use 100% for on and BrightnessPercent2, which starts at 0, for off.
            BrightnessPercent1 = 100;
        }

        public ValvivelGroupAction(ValvivelGroupAction source) : this()
        {
            // A new list keeps later edits to the copy's pins from changing the source.
            Pins = new List<int>(source.Pins);
            BrightnessPercent1 = source.BrightnessPercent1;
            BrightnessPercent2 = source.BrightnessPercent2;
            BrightnessPercent3 = source.BrightnessPercent3;
            BrightnessPercent4 = source.BrightnessPercent4;
            LoopDurationMs = source.LoopDurationMs;
            Fade = source.Fade;
            Bounce = source.Bounce;
        }

        public override bool Equals(object obj)
        {
            ValvivelGroupAction other = obj as ValvivelGroupAction;
            if (other == null) return false;
            if (BrightnessPercent1 != other.BrightnessPercent1 || BrightnessPercent2 != other.BrightnessPercent2 || BrightnessPercent3 != other.BrightnessPercent3 || BrightnessPercent4 != other.BrightnessPercent4 || LoopDurationMs != other.LoopDurationMs || Fade != other.Fade || Bounce != other.Bounce || !Pins.EqualsByItems(other.Pins, true)) return false;
            return true;
        }

        public void ApplyGroupAction(ValvivelProfile profile, ValvivelGroupTrigger groupTrigger)
        {
            // Other group action types leave the profile unchanged.
            if (groupTrigger.Type == ValvivelGroupActionType.RunningLight) RunningLightCreateActions(profile, groupTrigger);
        }

        /// <summary>
        /// groupAction must list at least one pin, and each listed pin must exist in profile.Pins,
        /// or the division below or First throws.
        /// </summary>
        public void RunningLightCreateActions(ValvivelProfile profile, ValvivelGroupTrigger groupTrigger)
        {
            var groupAction = groupTrigger.GroupAction;
            ValvivelPin pin = null;
            ValvivelTrigger trigger = null;

            uint pinDurationMs = 0;
            uint taskEndDurationMs = 0;
            var pinTriggerPositions = new Dictionary<int, int>();

            pinDurationMs = (uint)(groupAction.LoopDurationMs / groupAction.Pins.Count);

            // Each pin that held the group trigger loses it, and its list position is kept so the
            // pin's copy can take the same place; a pin left with no triggers is disabled, and the
            // next loop enables it again if it is in the group.
            foreach (var i in profile.Pins)
            {
                if (i.Triggers.Any(j => j.ID == groupTrigger.Trigger.ID))
                {
                    pinTriggerPositions.Add(i.PinID, i.Triggers.First(j => j.ID == groupTrigger.Trigger.ID).Position);
                    i.Triggers.RemoveAll(j => j.ID == groupTrigger.Trigger.ID);
                    if (i.Triggers.Count == 0) i.Enabled = false;
                }
            }

            for (int j = 0; j < groupAction.Pins.Count; j++)
            {
                // Pins are handled in groupAction.Pins order, and the index j becomes both the
                // pin's slot in the sequence and its label number, so the third listed pin is
                // labelled LED 3.
                pin = profile.Pins.First(i => i.PinID == groupAction.Pins[j]);
                if (!pin.Enabled) pin.Enabled = true;
                // The copy must keep the group trigger's ID, since the padding loop below finds it
                // on each pin by that ID.
                trigger = new ValvivelTrigger(groupTrigger.Trigger);
                trigger.Task = new ValvivelTask();
                trigger.Task.Label = string.Format("{0} {1}", Util.MultiLanguage.ValvivelMultiLanguage.Translate("LED"), j + 1);
                if (!groupAction.Bounce) taskEndDurationMs = RunningLightCreatePhases(pin, j, trigger.Task);
                else taskEndDurationMs = RunningLightCreateBouncingPhases(pin, j, trigger.Task);

                // Only the duration and loop-count limits come from the group trigger's task; the
                // phases come from the helpers.
                trigger.Task.MinDurationTimeOption = groupTrigger.Trigger.Task.MinDurationTimeOption;
                trigger.Task.MinDurationFixedMs = groupTrigger.Trigger.Task.MinDurationFixedMs;
                trigger.Task.MinDurationRandomMs1 = groupTrigger.Trigger.Task.MinDurationRandomMs1;
                trigger.Task.MinDurationRandomMs2 = groupTrigger.Trigger.Task.MinDurationRandomMs2;
                trigger.Task.MaxDurationTimeOption = groupTrigger.Trigger.Task.MaxDurationTimeOption;
                trigger.Task.MaxDurationFixedMs = groupTrigger.Trigger.Task.MaxDurationFixedMs;
                trigger.Task.MaxDurationRandomMs1 = groupTrigger.Trigger.Task.MaxDurationRandomMs1;
                trigger.Task.MaxDurationRandomMs2 = groupTrigger.Trigger.Task.MaxDurationRandomMs2;

                trigger.Task.MinLoopsNumberOption = groupTrigger.Trigger.Task.MinLoopsNumberOption;
                trigger.Task.MinLoopsFixed = groupTrigger.Trigger.Task.MinLoopsFixed;
                trigger.Task.MinLoopsRandom1 = groupTrigger.Trigger.Task.MinLoopsRandom1;
                trigger.Task.MinLoopsRandom2 = groupTrigger.Trigger.Task.MinLoopsRandom2;
                trigger.Task.MaxLoopsNumberOption = groupTrigger.Trigger.Task.MaxLoopsNumberOption;
                trigger.Task.MaxLoopsFixed = groupTrigger.Trigger.Task.MaxLoopsFixed;
                trigger.Task.MaxLoopsRandom1 = groupTrigger.Trigger.Task.MaxLoopsRandom1;
                trigger.Task.MaxLoopsRandom2 = groupTrigger.Trigger.Task.MaxLoopsRandom2;

                // Inserting at the recorded position restores the trigger's place in the pin's
                // list; pins that did not hold the group trigger get it appended.
                if (pinTriggerPositions.ContainsKey(pin.PinID)) pin.Triggers.Insert(pinTriggerPositions[pin.PinID], trigger);
                else pin.Triggers.Add(trigger);
            }

            // taskEndDurationMs holds the phase total of the last pin only; any task shorter than
            // that has its final phase lengthened by the difference, so all tasks share one loop
            // length.
            for (int j = 0; j < groupAction.Pins.Count; j++)
            {
                pin = profile.Pins.First(i => i.PinID == groupAction.Pins[j]);
                trigger = pin.Triggers.First(i => i.ID == groupTrigger.Trigger.ID);
                if (trigger.Task.LedPhases.Sum(i => i.DurationFixedMs) < taskEndDurationMs) trigger.Task.LedPhases[trigger.Task.LedPhases.Count - 1].DurationFixedMs += taskEndDurationMs - (uint)trigger.Task.LedPhases.Sum(i => i.DurationFixedMs);
            }
        }

        /// <summary>
        /// Without bounce there is one slot per pin: pin j is off for j slots, on for one, then off
        /// for the rest. With LoopDurationMs 1000 and 3 pins each slot is 333 ms, so pin 1 gets off
        /// 333, on 333, off 333, and every task totals 999 ms.
        /// </summary>
        private uint RunningLightCreatePhases(ValvivelPin pin, int pinIndex, ValvivelTask task)
        {
            uint taskEndDurationMs = 0;
            uint pinDurationMs;
            pinDurationMs = (uint)(LoopDurationMs / Pins.Count);
            if (pinIndex > 0) RunningLightAddPhase(task, false, (uint)(pinDurationMs * (pinIndex)));
            RunningLightAddPhase(task, true, pinDurationMs);
            if (pinIndex < Pins.Count - 1) RunningLightAddPhase(task, false, (uint)(pinDurationMs * (Pins.Count - pinIndex - 1)));
            if (task.LedPhases.Sum(i => i.DurationFixedMs) > taskEndDurationMs) taskEndDurationMs = (uint)task.LedPhases.Sum(i => i.DurationFixedMs);
            return taskEndDurationMs;
        }

        /// <summary>
        /// With bounce the light runs forward and back over 2(N-1) slots, so the end pins light
        /// once and inner pins twice. With 3 pins and 1000 ms, slots are 250 ms: pin 1 gets off
        /// 250, on 250, off 250, on 250, and pin 2 gets off 500, on 250, off 250.
        /// </summary>
        private uint RunningLightCreateBouncingPhases(ValvivelPin pin, int pinIndex, ValvivelTask task)
        {
            uint taskEndDurationMs = 0;
            // A single pin has one slot and stays on for the whole loop, as without bouncing.
            int count = Math.Max(1, (Pins.Count - 1) * 2);
            uint pinDurationMs = (uint)(LoopDurationMs / count);
            if (pinIndex > 0) RunningLightAddPhase(task, false, (uint)(pinDurationMs * (pinIndex)));
            RunningLightAddPhase(task, true, pinDurationMs);
            // This gap spans the slots in which the light travels on to the far end and back,
            // count - 2j - 1 of them.
            if (pinIndex < Pins.Count - 1) RunningLightAddPhase(task, false, (uint)(pinDurationMs * (count - pinIndex * 2 - 1)));
            if (pinIndex > 0 && pinIndex < Pins.Count - 1) RunningLightAddPhase(task, true, pinDurationMs);
            // Trailing off time covers the return pass from pin j-1 down to pin 0.
            if (pinIndex > 1) RunningLightAddPhase(task, false, (uint)(pinDurationMs * (pinIndex - 1)));
            if (task.LedPhases.Sum(i => i.DurationFixedMs) > taskEndDurationMs) taskEndDurationMs = (uint)task.LedPhases.Sum(i => i.DurationFixedMs);
            return taskEndDurationMs;
        }

        /// <summary>
        /// Adds LED phase(s) to Task depending on relevant group action settings.
        /// </summary>
        /// <param name="on">Indicates if an on or off phase should be added</param>
        private void RunningLightAddPhase(ValvivelTask task, bool on, uint durationMs)
        {
            ValvivelLedPhase phase = null;
            // Without fade a single SetLed phase holds BrightnessPercent1 for on or
            // BrightnessPercent2 for off.
            if (!Fade)
            {
                phase = new ValvivelLedPhase();
                phase.Type = ValvivelLedPhaseType.SetLed;
                phase.BrightnessPercentOption1 = Gui.Editors.ValvivelPercentOption.FixedValue;
                phase.BrightnessPercentFixed1 = on ? BrightnessPercent1 : BrightnessPercent2;
                phase.DurationTimeOption = Gui.Editors.ValvivelTimeOption.FixedTime;
                phase.DurationFixedMs = durationMs;
                task.LedPhases.Add(phase);
            }
            else
            {
                // An on slot fades up from BrightnessPercent2 to BrightnessPercent1 and back down
                // in two halves, with any odd millisecond going to the second, so 333 ms becomes
                // 166 and 167 and the slot length is kept.
                if (on)
                {
                    phase = new ValvivelLedPhase();
                    phase.Type = ValvivelLedPhaseType.FadeLed;
                    phase.BrightnessPercentOption1 = Gui.Editors.ValvivelPercentOption.FixedValue;
                    phase.BrightnessPercentFixed1 = BrightnessPercent2;
                    phase.BrightnessPercentFixed2 = BrightnessPercent1;
                    phase.DurationTimeOption = Gui.Editors.ValvivelTimeOption.FixedTime;
                    phase.DurationFixedMs = durationMs / 2;
                    task.LedPhases.Add(phase);

                    phase = new ValvivelLedPhase();
                    phase.Type = ValvivelLedPhaseType.FadeLed;
                    phase.BrightnessPercentOption1 = Gui.Editors.ValvivelPercentOption.FixedValue;
                    phase.BrightnessPercentFixed1 = BrightnessPercent1;
                    phase.BrightnessPercentFixed2 = BrightnessPercent2;
                    phase.DurationTimeOption = Gui.Editors.ValvivelTimeOption.FixedTime;
                    phase.DurationFixedMs = durationMs / 2 + (uint)(durationMs % 2 == 0 ? 0 : 1);
                    task.LedPhases.Add(phase);
                }
                else
                {
                    phase = new ValvivelLedPhase();
                    phase.Type = ValvivelLedPhaseType.SetLed;
                    phase.BrightnessPercentOption1 = Gui.Editors.ValvivelPercentOption.FixedValue;
                    phase.BrightnessPercentFixed1 = BrightnessPercent2;
                    phase.DurationTimeOption = Gui.Editors.ValvivelTimeOption.FixedTime;
                    phase.DurationFixedMs = durationMs;
                    task.LedPhases.Add(phase);
                }
            }
        }

        /// <summary>
        /// Pin IDs in running order; their count sets the number of time slots.
        /// </summary>
        public List<int> Pins { get; set; }

        public int BrightnessPercent1 { get; set; }

        public int BrightnessPercent2 { get; set; }

        public int BrightnessPercent3 { get; set; }

        public int BrightnessPercent4 { get; set; }

        /// <summary>
        /// Split into equal whole-millisecond slots with the remainder dropped, so 1000 ms over 3
        /// pins gives 333 ms slots.
        /// </summary>
        public uint LoopDurationMs { get; set; }

        public bool Fade { get; set; }

        public bool Bounce { get; set; }
    }
}
