/*
 * Describes one IDAVtrInfo record as read-only getters. Each value is wrapped in DataPrimitif,
 * DataObject or DataEnum, and callers read it through that wrapper. The device and status are
 * nested as DataObject members, and both enums are paired with Byte.
 */
#region Using

using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The interface passes itself as the type argument of IDADataObjectBase, so the base members
    /// are typed to IDAVtrInfo.
    /// </summary>
    interface IDAVtrInfo : IDADataObjectBase<IDAVtrInfo>
    {
        DataObject<TimeCode> Timecode { get; }
        DataPrimitif<uint> PreRoll { get; }
        DataObject<TimeCode> InPreset { get; }
        DataObject<TimeCode> OutPreset { get; }         
        DataPrimitif<Int32> JobItemID { get; }        
        DataObject<IDAVtrDevice> VtrDevice { get; }   
        DataEnum<CIPRemoteConstants.VtrRunningMode, Byte> RunningMode { get; }   
        DataEnum<CIPRemoteConstants.VtrAutoEditMode, Byte> AutoEditMode { get; }
        DataPrimitif<string> AutoEditError { get; }
        DataObject<IDAVtrStatus> Status { get; }
        DataPrimitif<byte> VtrID { get; }
        DataPrimitif<bool> IsVitcLtcValid { get; }
        DataPrimitif<bool> IsAlive { get; }
        DataPrimitif<int> LockUserID { get; }

        DataPrimitif<int> Delta { get; }
        DataPrimitif<string> LtcDelta { get; }
        DataPrimitif<string> VitcDelta { get; }     
    }

}
