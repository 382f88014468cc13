/*
 * Event data reporting one build step's progress, status, error, percent and duration; every
 * property stays settable after construction.
 */
using VALVIVEL.PrireVan.Util.ErrorHandling;
using System;

namespace VALVIVEL.PrireVan.Logic.Build
{
    public class ValvivelBuildProgress : EventArgs
    {
        public ValvivelBuildProgress(ValvivelBuildStep step)
        {
            Step = step;
            // Each new instance starts as Running, whatever the step.
            Status = ValvivelBuildStatus.Running;
        }

        public ValvivelBuildStep Step { get; set; }
        public ValvivelBuildStatus Status { get; set; }
        public ValvivelErrorContext Error { get; set; }
        public int ProgressPercent { get; set; }
        public long DurationMs { get; set; }
    }
}
