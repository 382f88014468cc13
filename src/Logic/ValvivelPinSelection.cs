namespace VALVIVEL.PrireVan.Logic {
  // Summary:
  //   A logical pin selection associated to a logic position, regarding the fact there are empty pins between
  public class ValvivelPinSelection {

    #region Properties

    // Summary:
    //   Gets or sets the referenced profile pin
    public ValvivelPin Pin { get; set; }

    // Summary:
    //    Gets or sets the position in the current pin selection
    public int Position { get; set; }

    #endregion

  }
}
