using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using VALVIVEL.PrireVan.Util;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic.GroupAction;
using VALVIVEL.PrireVan.Properties;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using System.Xml.Serialization;

namespace VALVIVEL.PrireVan.Logic {
  // Summary:
  //   Represents a single profile containing led settings and group actions.
  //   Can be loaded from and saved to text files.
  public class ValvivelProfile {

    #region Constructors

    // Summary:
    //   Creates a new default profile with default options and no pins
    public ValvivelProfile() {
      // A new profile starts with no pins and no group triggers, and then gets the default
      // controller settings.
      this.Pins = new List<ValvivelPin>();
      this.GroupTriggers = new List<ValvivelGroupTrigger>();

      this.ValvivelVersion = 1;
      this.CalibrationAuto = true;
      this.CalibrationAutoMinValue = 160;
      this.SoftPwmFrequencyHz = 90;
      this.InputValueSensibilityMs = 60;
    }

    // Summary:
    //   Creates a new profile as a copy of the specified source profile
    // Parameters:
    //   source:
    //     Profile to copy
    public ValvivelProfile(ValvivelProfile source) : this() {
      // The file version fields and FileName are not copied, so a copy behaves like an unsaved
      // profile until it is given a file name.
      this.ValvivelVersion = source.ValvivelVersion;
      this.LedShutdownTimerMs = source.LedShutdownTimerMs;
      this.LedShutdownFadeMs = source.LedShutdownFadeMs;
      this.TriggerResetTimerMs = source.TriggerResetTimerMs;
      this.CalibrationTimerMs = source.CalibrationTimerMs;
      this.CalibrationAuto = source.CalibrationAuto;
      this.CalibrationAutoMinValue = source.CalibrationAutoMinValue;
      this.CalibrationManualMinValue = source.CalibrationManualMinValue;
      this.CalibrationManualMaxValue = source.CalibrationManualMaxValue;
      this.SoftPwmFrequencyHz = source.SoftPwmFrequencyHz;
      this.InputValueSensibilityMs = source.InputValueSensibilityMs;

      // Pins and group triggers are copied one by one, so the copy and the source can be edited
      // separately. LastSavedProfile depends on this to detect changes.
      foreach (ValvivelPin pin in source.Pins)
        this.Pins.Add(new ValvivelPin(pin));

      foreach (ValvivelGroupTrigger groupTrigger in source.GroupTriggers)
        this.GroupTriggers.Add(new ValvivelGroupTrigger(groupTrigger));
    }
    #endregion

    #region Event driven methods

    // Summary:
    //   Saves this profile to the specified file path
    // Parameters:
    //   fileName:
    //     File path to save this profile to as a text file
    public void SaveToFile(String fileName) {
      // Every save stamps the file as profile version 3, with the matching manager version taken
      // from PROFILE_VERSIONS, no matter which version was loaded.
      this.ValvivelProfileVersion = ValvivelUtil.PROFILE_VERSION;
      this.PrireVanVersion = ValvivelUtil.PROFILE_VERSIONS[ValvivelUtil.PROFILE_VERSION].ToString();

      ValvivelXmlObjects.SaveObjectToFile<ValvivelProfile>(this, fileName);
      // FileName is set only after the write succeeds, so a failed save leaves the previous name
      // in place.
      this.FileName = fileName;
    }

    // Summary:
    //   Loads a profile from the specified file path as a new profile object
    // Parameters:
    //   fileName:
    //     Path to the file to load from
    // Returns:
    //   Returns a new profile object containing all values from the file
    public static ValvivelProfile LoadFromFile(String fileName) {
      ValvivelProfile profile = null;
      String contents = File.ReadAllText(fileName);
      Int32 profileVersion = 0;
      Boolean resave = false;

      // We're dealing with a newer file?
      if (contents.Contains("<ValvivelProfileVersion>")) {
        profileVersion = Int32.Parse(contents.GetBetween("<ValvivelProfileVersion>", "</ValvivelProfileVersion>"));

        // Files newer than version 3 are refused, and null is returned. Callers must handle null;
        // the user may be sent to the download page first.
        if (profileVersion > ValvivelUtil.PROFILE_VERSION) {
          if (MessageBox.Show(
          ValvivelMultiLanguage.Translate("The profile '{0}' was created with a newer version of PrireVan. To load it, you need to install at least version {1}. Would you like to visit our website to download the latest version?", fileName, contents.GetBetween("<PrireVanVersion>", "</PrireVanVersion>")),
          ValvivelMultiLanguage.Translate("PrireVan needs to be updated!"),
          MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            Process.Start(Settings.Default.UrlDownload);

          return null;
        }
        else if (profileVersion < ValvivelUtil.PROFILE_VERSION) {
          // Convert to new StartPhase enum
          if (contents.Contains("<StartPhase>On</StartPhase>")) {
            contents = contents.Replace("<StartPhase>On</StartPhase>", "<Options>StartPhaseOn</Options>");
            resave = true;
          }

          if (contents.Contains("<StartPhase>Off</StartPhase>")) {
            contents = contents.Replace("<StartPhase>Off</StartPhase>", "<Options>None</Options>");
            resave = true;
          }

          if (contents.Contains("<StartPhase>Random</StartPhase>")) {
            contents = contents.Replace("<StartPhase>Random</StartPhase>", "<Options>StartPhaseRandom</Options>");
            resave = true;
          }
        }
      }

      // The text is parsed only after all rewrites. Deserializing the old StartPhase element
      // directly would not fill Options.
      profile = ValvivelXmlObjects.LoadObjectFromString<ValvivelProfile>(contents);
      profile.FileName = fileName;

      // Update file version
      if (resave)
        profile.SaveToFile(fileName);

      return profile;
    }
    #endregion

    #region Methods

    public override bool Equals(object obj) {
      ValvivelProfile profile = obj as ValvivelProfile;

      if (profile == null)
        return false;

      // NOTE: Do not compare ValvivelProfileVersion and PrireVanVersion, because these can differ and not affect functionality

      if (this.ValvivelVersion != profile.ValvivelVersion || this.LedShutdownTimerMs != profile.LedShutdownTimerMs || this.LedShutdownFadeMs != profile.LedShutdownFadeMs || this.TriggerResetTimerMs != profile.TriggerResetTimerMs || this.CalibrationTimerMs != profile.CalibrationTimerMs || this.CalibrationAuto != profile.CalibrationAuto || this.CalibrationAutoMinValue != profile.CalibrationAutoMinValue || this.CalibrationManualMinValue != profile.CalibrationManualMinValue || this.CalibrationManualMaxValue != profile.CalibrationManualMaxValue || this.SoftPwmFrequencyHz != profile.SoftPwmFrequencyHz || this.InputValueSensibilityMs != profile.InputValueSensibilityMs)
        return false;

      // Pins are compared item by item; with false for checkOrder, their order is not compared.
      if (!this.Pins.EqualsByItems<ValvivelPin>(profile.Pins, false))
          return false;

      if (!this.GroupTriggers.EqualsByItems<ValvivelGroupTrigger>(profile.GroupTriggers, false))
        return false;

      // All checks OK, so they must be the same
      return true;
    }
    #endregion

    #region Properties

    // Summary:
    //   Gets a (file) label for this profile
    public String Label {
      // A profile that has never been saved or loaded shows "New profile". Otherwise it shows the
      // file name without its folder.
      get {
        if (String.IsNullOrEmpty(this.FileName))
          return ValvivelMultiLanguage.Translate("New profile");
        else
          return Path.GetFileName(this.FileName);
      }
    }

    // Summary:
    //   Gets or sets the VALVIVEL version that the UC needs to have.
    //   If this does not equal the hardcoded VALVIVEL version, you can not upload.
    public Int32 ValvivelVersion { get; set; }

    // Summary:
    //   Gets or sets the PrireVan version that was used to write this profile.
    //   Value is not validated, it is only a reference for humans.
    public String PrireVanVersion { get; set; }

    // Summary:
    //   Gets or sets the profile version that was used to write this profile.
    public Int32 ValvivelProfileVersion { get; set; }

    // Summary:
    //   Time to wait before turning the leds off.
    //   0 to never turn off. If this value is set, the leds will be turned off even if play or random starting is chosen in the trigger options.
    public UInt32 LedShutdownTimerMs { get; set; }

    // Summary:
    //   Duration of the fade out for each led to wait before really setting the led to OFF. Set to 0 to set them to OFF immediately.
    public UInt32 LedShutdownFadeMs { get; set; }

    // Summary:
    //   In some buttons (such as slice pads) you need to reset its status before allowing it to be triggered again.
    //   This timer performs this reset after the specified time specified in miliseconds.
    //   If you set this to low, the led will light up, and the led will shut down immediatly after the first phase.
    //   0 to leave the inputs alone (no reset)
    public UInt32 TriggerResetTimerMs { get; set; }

    // Summary:
    //   Value in miliseconds for how long the calibration should take on start
    public UInt32 CalibrationTimerMs { get; set; }

    // Summary:
    //   If TRUE, performs auto-calibration while calibration mode is on (CALIBRATION ON)
    public Boolean CalibrationAuto { get; set; }

    // Summary:
    //   User-defined minimal value for auto-calibration of the analog inputs.
    //   This is not needed during normal operation because of the sensibility... unless you have weird stuff like plastic.
    public Int32 CalibrationAutoMinValue { get; set; }

    // Summary:
    //   User-defined minimum value for manual calibration of the analog inputs.
    //   Only used if CalibrationAuto = FALSE
    public Int32 CalibrationManualMinValue { get; set; }

    // Summary:
    //   User-defined maximum value for manual calibration of the analog inputs.
    //   Only used if CalibrationAuto = FALSE
    public Int32 CalibrationManualMaxValue { get; set; }

    // Summary:
    //   Gets or sets the PWM frequency (Hz) that ShiftPWM has to use to dim the LED's. Some LED's may get painfull at lower frequencies
    public Int32 SoftPwmFrequencyHz { get; set; }

    // Summary:
    //   Gets or sets the difference in value sensibility for stability. If a value changes this many calibrated points, it gets processed
    public Int32 InputValueSensibilityMs { get; set; }

    // Summary:
    //   Gets the collection of pins in this profile.
    //   The index of a pin in this collection corresponds to the led quad (RGB base w/e) that will receive the instructions as an output
    public List<ValvivelPin> Pins { get; set; }

    // Summary:
    //   Gets the collection of group triggers in this profile.
    public List<ValvivelGroupTrigger> GroupTriggers { get; set; }

    // Summary:
    //   Gets or sets the file path of this profile as a text file
    [XmlIgnore]
    public String FileName { get; set; }

    #endregion
  }
}
