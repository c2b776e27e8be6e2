/*
 * Action parameters describing a new target: its name, wrapping format, XML unit and backup
 * directory, and whether XML metadata goes to XMLMetadataDirectory, plus a WithTargetAccess flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCreateTargetParams : ILogicActionParamsBase
    {
        string TargetName { get; set; }
        CIPRemoteConstants.XFileWrappingFormat WrappingFormat { get; set; }
        ILogicXMLUnit XMLUnit { get; set; }
        string BackUpDirectory { get; set; }
        bool GenerateXMLMetadata { get; set; }
        string XMLMetadataDirectory { get; set; }
        bool WithTargetAccess { get; set; }
    }
}
