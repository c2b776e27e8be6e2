/*
 * Declares a client polling contract: a DateChanged event whose sender is the client and whose
 * payload is a TimeCode, two GetSDTIDate overloads, and a multicam lookup by machine ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    #region ILogicStatusPollingClient

    interface ILogicStatusPollingClient
    {
        event IPEvent<ILogicStatusPollingClient, TimeCode>.IPEventEventHandler DateChanged;

        TimeCode GetSDTIDate(bool _allowDateFromDataBase);
        TimeCode GetSDTIDate();
        ILogicMulticamInformation GetMulticamInformation(uint MachineID);

    }
    #endregion
}
