/*
 * Action parameters naming a backup unit, a drag-drop item type with an IsDirectory flag, the
 * selected IDs and source bin, a TimeCode for each integer key in TcRefDico, and the operation,
 * source and user context.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicArchivePlayListParams : ILogicActionParamsBase
    {
        int BackupUnitID { get; set; }
        CIPRemoteConstants.DragDropItemType ItemType { get; set; }
        bool IsDirectory { get; set; }
        int[] IDs { get; set; }
        bool ExportPlaylistEditRec { get; set; }
        int FromBinID { get; set; }
        Dictionary<int, TimeCode> TcRefDico { get; set; }
        Guid SourceId { get; set; }
        string OperationId { get; set; }
        int UserId { get; set; }
        ILogicUserManager UserManager { get; set; }
    }
}
