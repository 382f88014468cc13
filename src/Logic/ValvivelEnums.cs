/*
 * Option flags and type enums for tasks, triggers and LED phases.
 */
using System;

namespace VALVIVEL.PrireVan.Logic
{
    /// <summary>
    /// Each flag is a distinct power of two, so flags combine with bitwise OR; for example,
    /// RandomStartPhase | BounceBackPhases gives 3, and None (0) means no option is set.
    /// </summary>
    [Flags]
    public enum ValvivelTaskOptions { None = 0, RandomStartPhase = 1, BounceBackPhases = 2 };
    [Flags]
    public enum ValvivelTriggerOptions { None = 0, StartPhaseRandom = 1, StartPhaseOn = 2, ResetDuration = 4 };
    [Flags]
    public enum ValvivelLedPhaseOptions { None = 0, Fading = 1, SetToInputValue = 2, Inverted = 4, UseLastPhaseBrightness = 8, ExecuteOnFirstRunOnly = 16, DontExecuteOnFirstRun = 32 };

    /// <summary>
    /// Explicit numbers fix each member's integer value, whatever the declaration order.
    /// </summary>
    public enum ValvivelLedPhaseType { SetLed = 0, FadeLed = 1, InputValue = 2 };
    public enum ValvivelTriggerSelectionType { SingleTrigger = 0, GroupTrigger = 1 };
    public enum ValvivelTriggerType { Always = 0, InputValueGreaterThan = 1, InputValueLessThan = 2, Random = 3, RandomAndInputValueGreaterThan = 4, RandomAndInputValueLessThan = 5 };
}
