/*
 * Action parameters for a thumbnail at one timecode, with a unit type, a destination file, a
 * ganged-clips flag, and playlist element, job and asset item IDs.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCreateThumbnailParams : ILogicActionParamsBase
    {
        TimeCode TC { get; set; }
        CIPRemoteConstants.XFileThumbnailUnitType Type { get; set; }
        string DestinationFile { get; set; }
        bool GrabOnAllGangedClips { get; set; }
        int PlaylistElemID { get; set; }
        int JobID { get; set; }
        int[] AssetItemIDs { get; set; }
    }
}
