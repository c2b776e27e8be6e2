// System references
// TORBETOR references
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAStatusPollingRequestStatic
    {
        ReturnCode DeleteForMachineAndApplication(uint _machine, byte _application);

        /// <summary>
        /// Unlike the two-argument overload, this one takes the requesting machine and the polled
        /// machine separately, matching the parameters of the first InsertStatusPollingRequest
        /// overload.
        /// </summary>
        ReturnCode DeleteForMachineAndApplication(uint _byMachine, uint _forMachine, byte _application);

        ReturnCode UpdateStatusPollingRequest(byte _maskRec, int _ID);

        ReturnCode UpdateStatusPollingVTRRequest(byte _maskVTR, int _ID);

        ReturnCodeGeneric<int> InsertStatusPollingRequest(uint _byMachine, uint _forMachine, byte _application);

        /// <summary>
        /// Names the polled target by source item number instead of by a second machine number.
        /// </summary>
        ReturnCodeGeneric<int> InsertStatusPollingRequest(uint _byMachine, byte _application, int _SourceItem);
    }
}
