/*
 * Holds a destination file path and an integer, both settable, for an export thread.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataTimelineExportThreadParam
    {
        string DestinationFile { get; set; }
        int PK { get; set; }       
    }
}
