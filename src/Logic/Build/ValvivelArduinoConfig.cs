using System;
using System.Collections.Generic;

namespace VALVIVEL.PrireVan.Logic.Build
{
    /// <summary>
    /// Intermediate model built from a profile before code generation: flat lists of triggers and
    /// tasks and each pin's row in the pin table.
    /// </summary>
    public class ValvivelArduinoConfig
    {
        public ValvivelArduinoConfig(ValvivelProfile profile)
        {
            Profile = profile;
            Pins = new Dictionary<int, int>();
            Triggers = new List<ValvivelArduinoTrigger>();
            Tasks = new List<ValvivelArduinoTask>();
        }

        /// <summary>
        /// The entire user profile.
        /// </summary>
        public ValvivelProfile Profile { get; set; }

        /// <summary>
        /// Key: Pin ID
        /// Value: Row of the pin in the pin table
        /// </summary>
        public Dictionary<int, int> Pins { get; set; }

        public List<ValvivelArduinoTrigger> Triggers { get; set; }

        public List<ValvivelArduinoTask> Tasks { get; set; }
    }
}
