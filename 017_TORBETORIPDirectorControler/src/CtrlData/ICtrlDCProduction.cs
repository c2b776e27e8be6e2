/*
 * Internal contract for a DC production node: ID, Guid, ParentID and DCSettingsID, name, owner,
 * creation date, current scene, bin, type, Left, Right and Level, a TC track, profile and EDL
 * status.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCProduction
    {
        int ID { get; set; }
        string Name { get; set; }
        DateTime CreationDate { get; set; }
        ushort CurrentScene { get; set; }
        ICtrlBin Bin { get; set; }
        CtrlDCProductionType Type { get; set; }
        int Left { get; set; }
        int Right { get; set; }
        byte Level { get; set; }
        TimeCode TCTrack { get; set; }
        int DCSettingsID { get; set; }
        int ParentID { get; set; }
        Guid Guid { get; set; }
        string Owner { get; set; }
        string InBin { get; }
        ICtrlMetaDataProfile Profile { get; set; }
        CtrlDCEDLStatusType EDLStatus { get; set; }
        /// <summary>
        /// GetParentPath gives its string inside a ReturnCodeGeneric rather than as a bare string.
        /// </summary>
        ReturnCodeGeneric<string> GetParentPath();
    }
}
