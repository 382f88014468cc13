/*
 * Holds one step of an LED sequence: a phase type, a duration given as none, fixed or a random
 * range, one brightness setting or two for fades, and option flags. The copy constructor and
 * Equals cover the same set of properties, so a copy always compares equal to its source. ToString
 * builds a translated one-line description whose wording depends on the phase type, the time
 * option and the flags.
 */
using System;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Logic {
  // Summary:
  //   A single led operation, including the phase type, the color options in combination with a possible timer
  public class ValvivelLedPhase {

    #region Constructor

    /// <summary>
    /// Starting values: a fixed brightness of 100%, a random range of 50-100% for the first
    /// brightness, and 0-50% for the fade target; the remaining properties keep their type
    /// defaults.
    /// </summary>
    public ValvivelLedPhase() {
      this.BrightnessPercentFixed1 = 100;
      this.BrightnessPercentRandom1 = 50;
      this.BrightnessPercentRandom2 = 100;
      this.BrightnessPercentRandom3 = 0;
      this.BrightnessPercentRandom4 = 50;
    }

    // Summary:
    //   Creates a copy of the specified phase options
    // Parameters:
    //   source:
    //     Source to create the duplicate from
    public ValvivelLedPhase(ValvivelLedPhase source)
      : this() {
      // The chained parameterless constructor runs first, but every property is overwritten here,
      // so its starting values never survive a copy.
      this.Position = source.Position;
      this.Type = source.Type;
      this.DurationTimeOption = source.DurationTimeOption;
      this.DurationFixedMs = source.DurationFixedMs;
      this.DurationRandomMs1 = source.DurationRandomMs1;
      this.DurationRandomMs2 = source.DurationRandomMs2;
      this.BrightnessPercentOption1 = source.BrightnessPercentOption1;
      this.BrightnessPercentFixed1 = source.BrightnessPercentFixed1;
      this.BrightnessPercentRandom1 = source.BrightnessPercentRandom1;
      this.BrightnessPercentRandom2 = source.BrightnessPercentRandom2;
      this.BrightnessPercentOption2 = source.BrightnessPercentOption2;
      this.BrightnessPercentFixed2 = source.BrightnessPercentFixed2;
      this.BrightnessPercentRandom3 = source.BrightnessPercentRandom3;
      this.BrightnessPercentRandom4 = source.BrightnessPercentRandom4;
      this.Options = source.Options;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Every property is compared. A value that is null or not a ValvivelLedPhase is never equal.
    /// </summary>
    public override bool Equals(object obj) {
      ValvivelLedPhase phase = obj as ValvivelLedPhase;

      if (phase == null)
        return false;

      // The first differing property decides the result, so the order of these checks does not
      // matter.
      if (this.Position != phase.Position || this.Type != phase.Type || this.DurationTimeOption != phase.DurationTimeOption || this.DurationFixedMs != phase.DurationFixedMs || this.DurationRandomMs1 != phase.DurationRandomMs1 || this.DurationRandomMs2 != phase.DurationRandomMs2
        || this.BrightnessPercentOption1 != phase.BrightnessPercentOption1
        || this.BrightnessPercentFixed1 != phase.BrightnessPercentFixed1 || this.BrightnessPercentRandom1 != phase.BrightnessPercentRandom1 || this.BrightnessPercentRandom2 != phase.BrightnessPercentRandom2 || this.BrightnessPercentOption2 != phase.BrightnessPercentOption2 || this.BrightnessPercentFixed2 != phase.BrightnessPercentFixed2
        || this.BrightnessPercentRandom3 != phase.BrightnessPercentRandom3 || this.BrightnessPercentRandom4 != phase.BrightnessPercentRandom4 || this.Options != phase.Options)
        return false;

      // All checks OK, so they must be the same
      return true;
    }

    // Summary:
    //   Produces a nice description of this phase
    public override string ToString() {
      // If DurationTimeOption matches none of the cases below, time stays empty and the
      // description has no duration text.
      String time = String.Empty, brightness1 = String.Empty, brightness2 = String.Empty;

      // Some fancy time string
      switch (this.DurationTimeOption) {
        case Gui.Editors.ValvivelTimeOption.NoTime:
          time = ValvivelMultiLanguage.Translate("infinite duration");
          break;
        case Gui.Editors.ValvivelTimeOption.FixedTime:
          // A SetLed phase holds its level "for" the duration; every other type reaches its target
          // "in" it. For example, FixedTime with 1500 gives "for 1,500ms", with the group
          // separator taken from the current culture through n0.
          if (this.Type == ValvivelLedPhaseType.SetLed)
            time = ValvivelMultiLanguage.Translate("for {0:n0}ms", this.DurationFixedMs);
          else
            time = ValvivelMultiLanguage.Translate("in {0:n0}ms", this.DurationFixedMs);
          break;
        case Gui.Editors.ValvivelTimeOption.RandomTime:
          // The range is printed as min-max: 200 and 800 give "for 200-800ms".
          if (this.Type == ValvivelLedPhaseType.SetLed)
            time = ValvivelMultiLanguage.Translate("for {0:n0}-{1:n0}ms", this.DurationRandomMs1, this.DurationRandomMs2);
          else
            time = ValvivelMultiLanguage.Translate("in {0:n0}-{1:n0}ms", this.DurationRandomMs1, this.DurationRandomMs2);
          break;
      }

      // Attach first run option to string
      if ((this.Options & ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly) == ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly)
        time += String.Format(", {0}", ValvivelMultiLanguage.Translate("on first run only"));
      else if ((this.Options & ValvivelLedPhaseOptions.DontExecuteOnFirstRun) == ValvivelLedPhaseOptions.DontExecuteOnFirstRun)
        time += String.Format(", {0}", ValvivelMultiLanguage.Translate("ignored on first run"));

      // Position is stored zero-based and printed one-based, so position 0 appears as "[1]".
      switch (this.Type) {
        // Example: Position 0, a fixed brightness of 100 and a fixed time of 1500 give "[1] Set
        // LED (100% for 1,500ms)".
        case ValvivelLedPhaseType.SetLed:
          // Some fancy string for percents
          brightness1 = this.BrightnessPercentOption1 == Gui.Editors.ValvivelPercentOption.FixedValue
            ? String.Format("{0}%", this.BrightnessPercentFixed1)
            : String.Format("{0}-{1}%", this.BrightnessPercentRandom1, this.BrightnessPercentRandom2);

          // Set LED
          return String.Format(
            "[{0}] {1} ({2} {3})",
            this.Position + 1,
            ValvivelMultiLanguage.Translate("Set LED"),
            brightness1,
            time
          );
        // A fade names both ends, for example "from 0% to 100% in 500ms".
        case ValvivelLedPhaseType.FadeLed:
          // Some fancy string for percents
          brightness1 = this.BrightnessPercentOption1 == Gui.Editors.ValvivelPercentOption.FixedValue
            ? ValvivelMultiLanguage.Translate("from {0}%", this.BrightnessPercentFixed1)
            : ValvivelMultiLanguage.Translate("from {0}-{1}%", this.BrightnessPercentRandom1, this.BrightnessPercentRandom2);

          // The fade target reads Fixed2, or the Random3/Random4 pair when it is not a fixed
          // value.
          brightness2 = this.BrightnessPercentOption2 == Gui.Editors.ValvivelPercentOption.FixedValue
            ? ValvivelMultiLanguage.Translate("to {0}%", this.BrightnessPercentFixed2)
            : ValvivelMultiLanguage.Translate("to {0}-{1}%", this.BrightnessPercentRandom3, this.BrightnessPercentRandom4);

          // Fade LED
          return String.Format(
            "[{0}] {1} ({2} {3} {4})",
            this.Position + 1,
            ValvivelMultiLanguage.Translate("Fade LED"),
            brightness1,
            brightness2,
            time
          );
        // Every type other than SetLed and FadeLed lands here. The Inverted flag inserts
        // "inverted, " in front of the duration text.
        default:
          // Animate LED
          return String.Format(
            "[{0}] {1} ({2}{3})",
            this.Position + 1,
            ValvivelMultiLanguage.Translate("Set LED to hand controller value"),
            (this.Options & ValvivelLedPhaseOptions.Inverted) == ValvivelLedPhaseOptions.Inverted
              ? String.Format("{0}, ", ValvivelMultiLanguage.Translate("inverted"))
              : String.Empty,
            time
          );
      }
    }
    #endregion

    #region Properties

    // Summary:
    //   Gets or sets the current phase position
    public int Position { get; set; }


    public ValvivelLedPhaseType Type { get; set; }


    #region Duration
    /// <summary>
    /// Selects which duration properties apply: DurationFixedMs for FixedTime, DurationRandomMs1
    /// and DurationRandomMs2 for RandomTime, and neither for NoTime.
    /// </summary>
    public Gui.Editors.ValvivelTimeOption DurationTimeOption { get; set; }

    public uint DurationFixedMs { get; set; }

    public uint DurationRandomMs1 { get; set; }

    public uint DurationRandomMs2 { get; set; }
    #endregion

    #region Brightness
    /// <summary>
    /// Selects between BrightnessPercentFixed1 and the
    /// BrightnessPercentRandom1/BrightnessPercentRandom2 range for the starting, or only,
    /// brightness.
    /// </summary>
    public Gui.Editors.ValvivelPercentOption BrightnessPercentOption1 { get; set; }

    public int BrightnessPercentFixed1 { get; set; }

    public int BrightnessPercentRandom1 { get; set; }

    public int BrightnessPercentRandom2 { get; set; }
    #endregion

    #region Fade brightness
    /// <summary>
    /// Same choice for the fade target. ToString only reads it for FadeLed phases.
    /// </summary>
    public Gui.Editors.ValvivelPercentOption BrightnessPercentOption2 { get; set; }

    public int BrightnessPercentFixed2 { get; set; }

    public int BrightnessPercentRandom3 { get; set; }

    public int BrightnessPercentRandom4 { get; set; }
    #endregion

    /// <summary>
    /// Bit flags that are tested with a mask. ExecuteOnFirstRunOnly is checked before
    /// DontExecuteOnFirstRun, so when both are set, only the first appears in the description.
    /// </summary>
    public ValvivelLedPhaseOptions Options { get; set; }
    #endregion
  }
}
