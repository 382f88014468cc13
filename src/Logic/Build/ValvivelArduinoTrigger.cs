using System;
using System.Collections.Generic;
using System.Linq;

namespace VALVIVEL.PrireVan.Logic.Build
{
    /// <summary>
    /// A trigger condition with the tasks it starts; a group trigger has one task per pin.
    /// </summary>
    public class ValvivelArduinoTrigger
    {
        public override string ToString()
        {
            return string.Format("{0}, {1} Tasks", Trigger, Tasks.Count);
        }

        /// <summary>
        /// Lists all pin IDs for a group trigger; otherwise only the first task's pin, so at least
        /// one task is needed.
        /// </summary>
        public string ToStringPinIDs()
        {
            string output = string.Empty;
            if (Trigger.IsGroupTrigger)
            {
                for (int j = 0; j < Tasks.Count; j++) output += string.Format("{0}{1}", output == string.Empty ? string.Empty : ", ", Tasks[j].PinID);
            }
            else
            {
                output = Tasks[0].PinID.ToString();
            }
            return output;
        }

        /// <summary>
        /// Trigger settings, which will become condition when being built.
        /// </summary>
        public ValvivelTrigger Trigger { get; set; }


        /// <summary>
        /// Task settings and corresponding Pin ID.
        /// </summary>
        public List<ValvivelArduinoTask> Tasks { get; set; }

        /// <summary>
        /// Row of the first task of this trigger in the task table.
        /// </summary>
        public int FirstTaskRow { get; set; }

        /// <summary>
        /// Human readable label.
        /// </summary>
        public string Label { get; set; }
    }
}
