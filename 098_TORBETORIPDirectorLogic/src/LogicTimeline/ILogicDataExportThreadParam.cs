/*
 * Carries a destination file path and PK for a data-export thread.
 */
namespace TORBETOR.IPDirector.Logic.LogicTimeline
{
    internal interface ILogicDataExportThreadParam
    {
        string DestinationFile { get; set; }

        int PK { get; set; }
    }
}
