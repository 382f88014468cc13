using VALVIVEL.PrireVan.Util.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace VALVIVEL.PrireVan.Logic {
  // Summary:
  //   Manages one connected LED, including multiple phases
  public class ValvivelPin {

    #region Constructors

    // Summary:
    //   Creates a new default pin
    public ValvivelPin() {
      this.Triggers = new List<ValvivelTrigger>();
    }

    // Summary:
    //   Creates a new pin as a copy of the specified pin
    // Parameters:
    //   source:
    //     Pin to copy
    public ValvivelPin(ValvivelPin source) : this() {
      this.PinID = source.PinID;
      this.Enabled = source.Enabled;
      this.ColorHex = source.ColorHex;
      this.Label = source.Label;

      // Triggers are copied one by one, so editing the copy does not change the source pin.
      foreach (ValvivelTrigger trigger in source.Triggers)
        this.Triggers.Add(new ValvivelTrigger(trigger));
    }
    #endregion

    #region Methods

    public override bool Equals(object obj) {
      ValvivelPin pin = obj as ValvivelPin;

      if (pin == null)
        return false;

      // ColorHex is compared rather than Color, so two colors with different HTML text count as
      // different.
      if (this.PinID != pin.PinID || this.Enabled != pin.Enabled || this.Label != pin.Label || (this.ColorHex != pin.ColorHex))
        return false;

      // The trigger lists are compared item by item; with false for checkOrder, their order is
      // not compared.
      if (!this.Triggers.EqualsByItems<ValvivelTrigger>(pin.Triggers, false))
        return false;

      // All checks OK, so they must be the same
      return true;
    }

    public override string ToString() {
      // A pin without a label is shown by its channel number, for example "Channel 3".
      if (String.IsNullOrEmpty(this.Label))
        return ValvivelMultiLanguage.Translate("Channel {0}", this.PinID);
      else
        return this.Label;
    }
    #endregion

    #region Properties

    // Summary:
    //   ID of the connected LED to control
    public int PinID { get; set; }

    // Summary:
    //   Whether or not this pin is enabled and should be uploaded to the microcontroller
    public bool Enabled { get; set; }

    // Summary:
    //   A friendly user-defined label
    public string Label { get; set; }


    public List<ValvivelTrigger> Triggers { get; set; }


    public string ColorHex { get; set; }

    /// <summary>
    /// Only ColorHex is written to XML. Color converts to and from it on every access, so an
    /// unparsable hex string makes the getter throw.
    /// </summary>
    [XmlIgnore]
    public Color Color {
      get { return ColorTranslator.FromHtml(this.ColorHex); }
      set { this.ColorHex = ColorTranslator.ToHtml(value); }
    }
    #endregion
  }
}
