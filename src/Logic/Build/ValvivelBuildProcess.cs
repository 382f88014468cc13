/*
 * Enums for a build run's status and its compile, upload and verify steps.
 */
namespace VALVIVEL.PrireVan.Logic.Build
{
    public enum ValvivelBuildStatus { Running, Success, Error, Cancelled }
    public enum ValvivelBuildStep { Compile, Upload, Verify }
}
