/*
 * Groups SDTI parameter operations. It offers two nullable date reads, the video format, and a
 * test of whether a timecode exists in a train for an IDAIDLSMEx. It also builds a map from serial
 * number to string for a query and storage type, updates an offset from a TimeCode, and returns
 * machine parameters for a machine ID.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASDTIParamsStatic
    {
        ReturnCodeGeneric<Nullable<System.DateTime>> GetSDTIDate();
        ReturnCodeGeneric<CIPRemoteConstants.LSM_Video> GetVideoFormatFromSDTIParams();
        ReturnCodeGeneric<Nullable<System.DateTime>> GetDate();
        ReturnCodeGeneric<bool> TcExistInTrain(IDAIDLSMEx _IdLsmEx, TimeCode _Tc);
        ReturnCodeGeneric<Dictionary<uint, string>> GetNetworkFromXTSerialNums(string _query, CIPRemoteConstants.StorageType _storageType);
        ReturnCode UpdateOffsetInDB(TimeCode _TimeCode);
        ReturnCodeGeneric<IDARcGetMachineParameters> GetMachineParameters(UInt32 _MachineID);
    }


}
