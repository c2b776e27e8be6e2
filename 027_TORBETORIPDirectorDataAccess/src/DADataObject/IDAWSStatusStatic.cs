/*
 * Declares operations on machine status records: recording CPU and memory statistics, listing
 * machines, finding one by routing number, deleting records and running a watchdog procedure.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSStatusStatic
    {
        ReturnCode SetStatistic( String _IPAddress, String _machineName, Int32 _routageNum, Int32 _AVGCpu,Int32 _curCpu, Int32 _AVGFreeMemory, Int32 _curFreeMemory, Int32 _totalMemory );
        ReturnCodeGeneric<List<IDAWSStatus>> GetAllAPIMachine();
        ReturnCodeGeneric<List<IDAWSStatus>> GetAllAPIMachineServers();
        ReturnCodeGeneric<IDAWSStatus> GetMachineFromNumRoutage(Int32 _routageNum);
        /// <summary>
        /// Both delete methods return an Int32 inside ReturnCodeGeneric rather than the removed
        /// records.
        /// </summary>
        ReturnCodeGeneric<Int32> DeleteExpiredMachine();
        ReturnCodeGeneric<Int32> DeleteMachine(String _IPAddress, String _machineName, Int32 _routageNum);
        ReturnCodeGeneric<IDAWSStatus> ExecuteWatchDogAPIProc(IDAWSStatus _Status);
        ReturnCodeGeneric<String> GetEntryPointUriForAutoComplete();
    }
}
