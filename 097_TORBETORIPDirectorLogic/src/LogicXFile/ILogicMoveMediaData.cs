/*
 * Plain data for a media move: the source and target directory names and two booleans.
 */
namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicMoveMediaData
    {
        string SourceDirectoryNlName { get; set; }
        string TargetDirectoryNlTargetName { get; set; }
        bool SameTargetSource { get; set; }
        bool TargetOnAnotherNL { get; set; }
    }
}
