/*
 * Holds one action's settings: a label, minimum and maximum duration and loop-count settings, task
 * options and an ordered list of LED phases. The copy constructor copies these deeply, and Equals
 * compares them field by field. CalculateTaskDuration works out from each phase's first-run flags
 * which phases play on the first pass and which on later passes, and totals the fixed and
 * random-range durations for each pass. These derived members are XML-ignored and stay empty or
 * zero until it is called. ScalePhases rewrites phase durations as a multiple of a base task's
 * durations, matching phases by Position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using VALVIVEL.PrireVan.Gui.Editors;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Logic
{
    public class ValvivelTask
    {
        #region Constructors

        /// <summary>
        /// Starts with a translated default label, no phases and no options. The two derived phase
        /// lists are created empty so they are not null before CalculateTaskDuration runs.
        /// </summary>
        public ValvivelTask()
        {
            Label = ValvivelMultiLanguage.Translate("New action");
            LedPhases = new List<ValvivelLedPhase>();
            Options = ValvivelTaskOptions.None;

            FirstLoopPhases = new List<ValvivelLedPhase>();
            OtherLoopsPhases = new List<ValvivelLedPhase>();
        }

        /// <summary>
        /// Makes a deep copy: each phase is cloned through its own copy constructor, so editing the
        /// copy's phases leaves the source untouched. Derived lists and sums are not copied. They
        /// keep the empty and zero values from the default constructor until CalculateTaskDuration
        /// is called on the copy.
        /// </summary>
        public ValvivelTask(ValvivelTask source)
            : this()
        {
            Label = source.Label;
            MinDurationTimeOption = source.MinDurationTimeOption;
            MinDurationFixedMs = source.MinDurationFixedMs;
            MinDurationRandomMs1 = source.MinDurationRandomMs1;
            MinDurationRandomMs2 = source.MinDurationRandomMs2;
            MaxDurationTimeOption = source.MaxDurationTimeOption;
            MaxDurationFixedMs = source.MaxDurationFixedMs;
            MaxDurationRandomMs1 = source.MaxDurationRandomMs1;
            MaxDurationRandomMs2 = source.MaxDurationRandomMs2;
            MinLoopsNumberOption = source.MinLoopsNumberOption;                
            MinLoopsFixed = source.MinLoopsFixed;
            MinLoopsRandom1 = source.MinLoopsRandom1;
            MinLoopsRandom2 = source.MinLoopsRandom2;
            MaxLoopsNumberOption = source.MaxLoopsNumberOption;
            MaxLoopsFixed = source.MaxLoopsFixed;
            MaxLoopsRandom1 = source.MaxLoopsRandom1;
            MaxLoopsRandom2 = source.MaxLoopsRandom2;
            Options = source.Options;
            LedPhases = new List<ValvivelLedPhase>();
            foreach (ValvivelLedPhase ledPhase in source.LedPhases)
                LedPhases.Add(new ValvivelLedPhase(ledPhase));
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Two tasks are equal when every stored setting matches and EqualsByItems accepts their
        /// phase lists. Derived lists and duration sums take no part, so a recalculated task still
        /// equals an uncalculated copy of it.
        /// </summary>
        public override bool Equals(object obj)
        {
            ValvivelTask task = obj as ValvivelTask;
            if (task == null)
                return false;

            if (Label != task.Label
                || MinDurationTimeOption != task.MinDurationTimeOption
                || MinDurationFixedMs != task.MinDurationFixedMs
                || MinDurationRandomMs1 != task.MinDurationRandomMs1
                || MinDurationRandomMs2 != task.MinDurationRandomMs2
                || MaxDurationTimeOption != task.MaxDurationTimeOption
                || MaxDurationFixedMs != task.MaxDurationFixedMs
                || MaxDurationRandomMs1 != task.MaxDurationRandomMs1
                || MaxDurationRandomMs2 != task.MaxDurationRandomMs2
                || MinLoopsNumberOption != task.MinLoopsNumberOption 
                || MinLoopsFixed != task.MinLoopsFixed
                || MinLoopsRandom1 != task.MinLoopsRandom1
                || MinLoopsRandom2 != task.MinLoopsRandom2
                || MaxLoopsNumberOption != task.MaxLoopsNumberOption
                || MaxLoopsFixed != task.MaxLoopsFixed
                || MaxLoopsRandom1 != task.MaxLoopsRandom1
                || MaxLoopsRandom2 != task.MaxLoopsRandom2
                || Options != task.Options)
                return false;

            if (!LedPhases.EqualsByItems(task.LedPhases))
                return false;

            return true;
        }

        public override string ToString()
        {
            return Label;
        }

        /// <summary>
        /// Devise les longueurs de la première exécution et des exécutions suivantes.
        /// </summary>
        public void CalculateTaskDuration()
        {
            // A phase is on the first pass unless it carries DontExecuteOnFirstRun, and on later
            // passes unless it carries ExecuteOnFirstRunOnly. A phase with neither flag lands in
            // both lists.
            FirstLoopPhases = LedPhases.Where(i => (i.Options & ValvivelLedPhaseOptions.DontExecuteOnFirstRun) != ValvivelLedPhaseOptions.DontExecuteOnFirstRun).ToList();
            OtherLoopsPhases = LedPhases.Where(i => (i.Options & ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly) != ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly).ToList();
            // The totals are reset first so that repeated calls recompute from scratch instead of
            // adding onto earlier results.
            FirstRunFixedDurationSum = 0;
            FirstRunRandomDurationMinSum = 0;
            FirstRunRandomDurationMaxSum = 0;
            OtherRunsFixedDurationSum = 0;
            OtherRunsRandomDurationMinSum = 0;
            OtherRunsRandomDurationMaxSum = 0;
            foreach (ValvivelLedPhase ledPhase in LedPhases)
            {
                // A phase carrying both flags is in neither list, so it is left out of the sums too.
                if ((ledPhase.Options & ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly) == ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly
                    && (ledPhase.Options & ValvivelLedPhaseOptions.DontExecuteOnFirstRun) == ValvivelLedPhaseOptions.DontExecuteOnFirstRun)
                    continue;
                // A phase adds only to the totals of the passes it plays in, and only when its
                // time option is FixedTime or RandomTime; any other option adds nothing. Example:
                // A is fixed 100 ms with no flag, B is fixed 50 ms first-run-only, and C is random
                // 20–40 ms skipped on the first run. The result is first-run fixed 150 and random
                // 0–0, and later-run fixed 100 and random 20–40.
                if ((ledPhase.Options & ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly) == ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly)
                {
                    if (ledPhase.DurationTimeOption == ValvivelTimeOption.FixedTime)
                        FirstRunFixedDurationSum += ledPhase.DurationFixedMs;
                    else if (ledPhase.DurationTimeOption == ValvivelTimeOption.RandomTime)
                    {
                        // Ms1 values accumulate into the Min sum and Ms2 values into the Max sum.
                        FirstRunRandomDurationMinSum += ledPhase.DurationRandomMs1;
                        FirstRunRandomDurationMaxSum += ledPhase.DurationRandomMs2;
                    }
                }
                else if ((ledPhase.Options & ValvivelLedPhaseOptions.DontExecuteOnFirstRun) == ValvivelLedPhaseOptions.DontExecuteOnFirstRun)
                {
                    if (ledPhase.DurationTimeOption == ValvivelTimeOption.FixedTime)
                        OtherRunsFixedDurationSum += ledPhase.DurationFixedMs;
                    else if (ledPhase.DurationTimeOption == ValvivelTimeOption.RandomTime)
                    {
                        OtherRunsRandomDurationMinSum += ledPhase.DurationRandomMs1;
                        OtherRunsRandomDurationMaxSum += ledPhase.DurationRandomMs2;
                    }
                }
                else
                {
                    if (ledPhase.DurationTimeOption == ValvivelTimeOption.FixedTime)
                    {
                        FirstRunFixedDurationSum += ledPhase.DurationFixedMs;
                        OtherRunsFixedDurationSum += ledPhase.DurationFixedMs;
                    }
                    else if (ledPhase.DurationTimeOption == ValvivelTimeOption.RandomTime)
                    {
                        FirstRunRandomDurationMinSum += ledPhase.DurationRandomMs1;
                        FirstRunRandomDurationMaxSum += ledPhase.DurationRandomMs2;
                        OtherRunsRandomDurationMinSum += ledPhase.DurationRandomMs1;
                        OtherRunsRandomDurationMaxSum += ledPhase.DurationRandomMs2;
                    }
                }
            }
        }

        /// <summary>
        /// Rescales this task's phase durations from the matching phases of baseTask rather than
        /// from its own current values, so repeated calls with different factors do not compound.
        /// When ignoreFirstRunPhases is set, phases flagged ExecuteOnFirstRunOnly keep their
        /// durations. Phases whose time option is neither FixedTime nor RandomTime are left
        /// unchanged.
        /// </summary>
        public void ScalePhases(ValvivelTask baseTask, float factor, bool ignoreFirstRunPhases)
        {
            ValvivelLedPhase sourceLedPhase = null;
            foreach (ValvivelLedPhase phase in LedPhases)
            {
                if (ignoreFirstRunPhases 
                    && (phase.Options & ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly) == ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly)
                    continue;
                
                // Matches phases by Position. First throws InvalidOperationException when baseTask
                // has no phase at that position, so both tasks need the same positions.
                sourceLedPhase = baseTask.LedPhases.First(i => i.Position == phase.Position);
                if (phase.DurationTimeOption == ValvivelTimeOption.FixedTime)
                {
                    // The product is rounded to the nearest integer, with midpoints going to the
                    // even number, and then raised to at least 1 ms. So 250 ms × 0.5 gives 125, 5
                    // ms × 0.5 gives 2.5 and then 2, and 3 ms × 0.1 gives 0 and then 1.
                    phase.DurationFixedMs = (uint)Math.Round(sourceLedPhase.DurationFixedMs * factor);
                    if (phase.DurationFixedMs < 1)
                        phase.DurationFixedMs = 1;
                }
                else if (phase.DurationTimeOption == ValvivelTimeOption.RandomTime)
                {
                    // Each bound of a random range is scaled and clamped on its own, so both end
                    // up at least 1 ms.
                    phase.DurationRandomMs1 = (uint)Math.Round(sourceLedPhase.DurationRandomMs1 * factor);
                    if (phase.DurationRandomMs1 < 1)
                        phase.DurationRandomMs1 = 1;
                    phase.DurationRandomMs2 = (uint)Math.Round(sourceLedPhase.DurationRandomMs2 * factor);
                    if (phase.DurationRandomMs2 < 1)
                        phase.DurationRandomMs2 = 1;
                }
            }
        }

        #endregion

        #region Properties

        public string Label { get; set; }

        public List<ValvivelLedPhase> LedPhases { get; set; }

        /// <summary>
        /// Each duration and loop limit is stored as an option plus a fixed value and two random
        /// values. The copy constructor and Equals handle all of them, whichever option is chosen.
        /// </summary>
        public ValvivelTimeOption MinDurationTimeOption { get; set; }

        public uint MinDurationFixedMs { get; set; }

        public uint MinDurationRandomMs1 { get; set; }

        public uint MinDurationRandomMs2 { get; set; }

        public ValvivelTimeOption MaxDurationTimeOption { get; set; }

        public uint MaxDurationFixedMs { get; set; }

        public uint MaxDurationRandomMs1 { get; set; }

        public uint MaxDurationRandomMs2 { get; set; }
         
        public ValvivelNumberOption MinLoopsNumberOption { get; set; }
         
        public int MinLoopsFixed { get; set; }

        public int MinLoopsRandom1 { get; set; }

        public int MinLoopsRandom2 { get; set; }

        public ValvivelNumberOption MaxLoopsNumberOption { get; set; }

        public int MaxLoopsFixed { get; set; }

        public int MaxLoopsRandom1 { get; set; }

        public int MaxLoopsRandom2 { get; set; }

        public ValvivelTaskOptions Options { get; set; }

        [XmlIgnore]
        public ValvivelTimeOption FirstRunTimeOption { get; set; }

        /// <summary>
        /// The sum properties are XmlIgnore'd, so XmlSerializer neither writes nor reads them. They
        /// are set by CalculateTaskDuration.
        /// </summary>
        [XmlIgnore]
        public uint FirstRunFixedDurationSum { get; set; }

        [XmlIgnore]
        public uint FirstRunRandomDurationMinSum { get; set; }

        [XmlIgnore]
        public uint FirstRunRandomDurationMaxSum { get; set; }

        [XmlIgnore]
        public ValvivelTimeOption OtherRunsTimeOption { get; set; }

        [XmlIgnore]
        public uint OtherRunsFixedDurationSum { get; set; }

        [XmlIgnore]
        public uint OtherRunsRandomDurationMinSum { get; set; }

        [XmlIgnore]
        public uint OtherRunsRandomDurationMaxSum { get; set; }

        /// <summary>
        /// Built by CalculateTaskDuration as filtered lists holding the same phase objects as
        /// LedPhases. Adding or removing phases in LedPhases leaves them stale until it is called
        /// again.
        /// </summary>
        [XmlIgnore]
        public List<ValvivelLedPhase> FirstLoopPhases { get; set; }

        [XmlIgnore]
        public List<ValvivelLedPhase> OtherLoopsPhases { get; set; }

        #endregion
    }
}
