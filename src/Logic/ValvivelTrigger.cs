/*
 * Pairs a trigger condition with the ValvivelTask it owns. The condition is a trigger type with an
 * input-percentage threshold, an optional fixed or random start delay, random on and off ranges,
 * and options. A new trigger gets a brace-wrapped GUID as its ID, but copying carries the source's
 * ID across, so a copy keeps the same identity and compares equal to its source. Copies take the
 * trigger settings and a deep copy of the task. ToString builds a translated one-line description
 * of the condition and the delay.
 */
using System;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Gui.Editors;

namespace VALVIVEL.PrireVan.Logic
{
    public class ValvivelTrigger
    {
        #region Constructors

        public ValvivelTrigger()
        {
            // The "B" format gives the GUID's hex digits with hyphens inside braces.
            // CopyTriggerValuesFrom overwrites this value, so only freshly created triggers keep
            // it.
            ID = Guid.NewGuid().ToString("B");
            Task = new ValvivelTask();
            Options = ValvivelTriggerOptions.None;
        }

        public ValvivelTrigger(ValvivelTrigger source)
            : this()
        {
            // this() first builds a fresh ID and task, which CopyAllValuesFrom then replaces with
            // the source's ID and a clone of its task.
            CopyAllValuesFrom(source);
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Replaces Task with a new deep copy, so later edits to either trigger's phases do not
        /// reach the other.
        /// </summary>
        public void CopyAllValuesFrom(ValvivelTrigger source)
        {
            CopyTriggerValuesFrom(source);
            Task = new ValvivelTask(source.Task);
        }

        /// <summary>
        /// Copie tout sauf Task
        /// </summary>
        /// <param name="source"></param>
        public void CopyTriggerValuesFrom(ValvivelTrigger source)
        {
            Type = source.Type;
            Position = source.Position;
            // The ID is copied too, so the target takes on the source's identity.
            ID = source.ID;
            IsGroupTrigger = source.IsGroupTrigger;
            DelayTimeOption = source.DelayTimeOption;
            DelayFixedMs = source.DelayFixedMs;
            DelayRandomMs1 = source.DelayRandomMs1;
            DelayRandomMs2 = source.DelayRandomMs2;
            RandomOnMs1 = source.RandomOnMs1;
            RandomOnMs2 = source.RandomOnMs2;
            RandomOffMs1 = source.RandomOffMs1;
            RandomOffMs2 = source.RandomOffMs2;
            Options = source.Options;
            InputValuePercent = source.InputValuePercent;
        }

        public override bool Equals(object obj)
        {
            ValvivelTrigger valvivelTrigger = obj as ValvivelTrigger;
            if (valvivelTrigger == null)
                return false;

            // Equality covers the ID and, through Task.Equals, every task setting and phase. Two
            // triggers with identical settings but different IDs are therefore unequal.
            if (Type != valvivelTrigger.Type
                || Position != valvivelTrigger.Position
                || ID != valvivelTrigger.ID 
                || IsGroupTrigger != valvivelTrigger.IsGroupTrigger 
                || DelayTimeOption != valvivelTrigger.DelayTimeOption
                || DelayFixedMs != valvivelTrigger.DelayFixedMs
                || DelayRandomMs1 != valvivelTrigger.DelayRandomMs1
                || DelayRandomMs2 != valvivelTrigger.DelayRandomMs2
                || RandomOnMs1 != valvivelTrigger.RandomOnMs1
                || RandomOnMs2 != valvivelTrigger.RandomOnMs2
                || RandomOffMs1 != valvivelTrigger.RandomOffMs1
                || RandomOffMs2 != valvivelTrigger.RandomOffMs2
                || Options != valvivelTrigger.Options
                || InputValuePercent != valvivelTrigger.InputValuePercent
                || !Task.Equals(valvivelTrigger.Task))
                return false;

            return true;
        }

        public override string ToString()
        {
            string s = string.Empty;
            // A type without a case leaves the condition text empty, and only the delay suffix is
            // appended.
            switch (Type)
            {
                case ValvivelTriggerType.Always:
                    s = ValvivelMultiLanguage.Translate("Always active");
                    break;
                case ValvivelTriggerType.InputValueGreaterThan:
                    s = ValvivelMultiLanguage.Translate("If hand controller value > {0}%", InputValuePercent);
                    break;
                case ValvivelTriggerType.InputValueLessThan:
                    s = ValvivelMultiLanguage.Translate("If hand controller value < {0}%", InputValuePercent);
                    break;
                case ValvivelTriggerType.Random:
                    s = ValvivelMultiLanguage.Translate("Random activation", InputValuePercent);
                    break;
                case ValvivelTriggerType.RandomAndInputValueGreaterThan:
                    s = ValvivelMultiLanguage.Translate("Random activation if hand controller value > {0}%", InputValuePercent);
                    break;
                case ValvivelTriggerType.RandomAndInputValueLessThan:
                    s = ValvivelMultiLanguage.Translate("Random activation if hand controller value < {0}%", InputValuePercent);
                    break;
            }

            // Any delay option other than NoTime and FixedTime is shown as a random range. The n0
            // format adds group separators for the current culture, so a fixed 1500 ms delay
            // prints as 1,500ms under en-US, after the translated prefix.
            if (DelayTimeOption == ValvivelTimeOption.NoTime)
                s += string.Format(", {0}", ValvivelMultiLanguage.Translate("without delay"));
            else if (DelayTimeOption == ValvivelTimeOption.FixedTime)
                s += string.Format(", {0} {1:n0}ms", ValvivelMultiLanguage.Translate("with a delay of"), DelayFixedMs);
            else
                s += string.Format(", {0} {1:n0}-{2:n0}ms", ValvivelMultiLanguage.Translate("with a random delay between"), DelayRandomMs1, DelayRandomMs2);

            return s;
        }

        #endregion Methods

        #region Properties

        public int Position { get; set; }

        public ValvivelTask Task { get; set; }

        public string ID { get; set; }

        public bool IsGroupTrigger { get; set; }

        public ValvivelTriggerType Type { get; set; }

        public int InputValuePercent { get; set; }

        public ValvivelTimeOption DelayTimeOption { get; set; }

        public uint DelayFixedMs { get; set; }

        public uint DelayRandomMs1 { get; set; }

        public uint DelayRandomMs2 { get; set; }

        public uint RandomOnMs1 { get; set; }

        public uint RandomOnMs2 { get; set; }

        public uint RandomOffMs1 { get; set; }

        public uint RandomOffMs2 { get; set; }

        public ValvivelTriggerOptions Options { get; set; }

        #endregion Properties
    }
}
