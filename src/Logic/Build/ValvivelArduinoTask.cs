namespace VALVIVEL.PrireVan.Logic.Build
{
    /// <summary>
    /// One task bound to the pin it drives.
    /// </summary>
    public class ValvivelArduinoTask
    {
        /// <summary>
        /// Task settings, which will become LED function when being built.
        /// </summary>
        public ValvivelTask Task { get; set; }

        /// <summary>
        /// Pin ID to which LED is connected, to which the task will be applied.
        /// </summary>
        public int PinID { get; set; }
    }
}
